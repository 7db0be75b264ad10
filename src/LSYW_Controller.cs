/*
 * Each public method here wraps one remote function of a task-scheduling service: task groups,
 * tasks, operation logs, run status, login, operator permissions and password change. Every method
 * follows the same path. It creates its own ServiceCaller and packs the input model's values as
 * named, typed fields between BeginPack and EndPack. It then sends the packet using the function
 * number and routing values from FunctionNumber, and copies any returned rows into a list of
 * output models. The class has no fields and each call builds and disposes its own caller, so the
 * only state the calls share is the read-only FunctionNumber settings. Failures are rethrown as
 * Exception or ServiceCallerException, with the function number carried in the message or the
 * exception.
 */
using System.Collections.Generic;
using System;

namespace BraveTra.Common
{
    ///<summary>
    ///LSYW
    ///</summary>
    public class LSYW_Controller
    {
        #region LSYW_Controller.pub_tran_addgroup (pub_tran_addgroup)
        ///<summary>
        ///添加任务组
        ///</summary>
        public List<Tpub_tran_addgroupOut> pub_tran_addgroup(Tpub_tran_addgroupIn paramIn)
        {
            // The list is created before anything is sent, so an empty list is returned both when
            // Send reports false and when the reply has zero rows. A caller cannot tell those two
            // cases apart from the count alone.
            List<Tpub_tran_addgroupOut> resultOut = new List<Tpub_tran_addgroupOut>();
            // Declared outside the try so the finally block can reach it. It is still null if the
            // ServiceCaller constructor throws, which is why the finally checks for null before
            // disposing.
            ServiceCaller callerHelper = null;

            try
            {
                // A fresh caller per call means no packer or unpacker content carries over from a
                // previous request made through this controller.
                callerHelper = new ServiceCaller();

                // The packet must be opened before any AddField and closed by EndPack before Send.
                // Seven fields follow. The 'S' fields pass a width after the type code:
                // task_group_name 32, task_group_config 4000, computer_name 128, ip_address 32,
                // remark 1024. The 'I' fields task_group_id and port pass no width.
                callerHelper.Packer.BeginPack();

                //任务组id
                callerHelper.Packer.AddField("task_group_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TaskgroupId);
                //任务组描述
                callerHelper.Packer.AddField("task_group_name", (sbyte)'S'/*申请保存的字段类型*/, 32, paramIn.TaskgroupName);
                //任务组配置
                callerHelper.Packer.AddField("task_group_config", (sbyte)'S'/*申请保存的字段类型*/, 4000, paramIn.TaskgroupConfig);
                //任务服务器名
                callerHelper.Packer.AddField("computer_name", (sbyte)'S'/*申请保存的字段类型*/, 128, paramIn.ComputerName);
                //任务服务器地址
                callerHelper.Packer.AddField("ip_address", (sbyte)'S'/*申请保存的字段类型*/, 32, paramIn.IpAddress);
                //任务服务器端口
                callerHelper.Packer.AddField("port", (sbyte)'I'/*申请保存的字段类型*/, paramIn.Port);
                //备注
                callerHelper.Packer.AddField("remark", (sbyte)'S'/*申请保存的字段类型*/, 1024, paramIn.Remark);
                // Closes the request packet. Send is only reached after this, so every field above
                // is part of the request.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.AddTaskGroup.SubSystemId != null ? FunctionNumber.AddTaskGroup.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subSystemId just above takes the per-function override when present. For
                // example, if AddTaskGroup.SubSystemId holds 7, then 7 is sent; if it is null, the
                // shared FunctionNumber.sub_system_id is used. branchNo and timeout have no
                // per-function override and always come from the shared settings.
                int branchNo = FunctionNumber.company_id;
                // timeout is a uint taken directly from the shared settings. Every method in this
                // class uses the same value regardless of which function it calls.
                uint timeout = FunctionNumber.timeout;
                // Send returns a bool. When it is false, the unpacking block is skipped, no
                // exception comes from this method, and the still-empty list is returned. The
                // trailing arguments 2 and 0 are passed unchanged by every method in this class.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.AddTaskGroup.FunctionNumber, timeout, 2, 0))
                {
                    // [出参结果集]包内包含的是所有的返回字段
                    try
                    {
                        //根据请求方式及XML配置文件可知，返回结果集为多行

                        while (!callerHelper.Unpacker.EOF)
                        {
                            // One model per returned row. Only task_group_id is copied from each
                            // row, so any other columns in the reply are not read.
                            Tpub_tran_addgroupOut modelOut = new Tpub_tran_addgroupOut();

                            //任务组id
                            modelOut.TaskgroupId = callerHelper.Unpacker.GetInt("task_group_id"/*取出结果集当前行的变量名为task_group_id变量值*/);

                            // Adding before Next keeps resultOut in the same order as the rows in
                            // the reply.
                            resultOut.Add(modelOut);//加入到结果集

                            // Next is the only call in the loop that advances the unpacker.
                            // Without it, EOF would be tested against the same row on every pass.
                            callerHelper.Unpacker.Next();//下一行数据

                        }	//end of loop for[处理返回的多行数据]

                    }
                    catch (Exception ex)
                    {
                        // This catch covers only the reading of reply rows. Errors thrown while
                        // packing or inside Send are outside this inner try and propagate
                        // unchanged. The new message carries the function number and the original
                        // message, and the original exception is kept as the inner exception.
                        throw new Exception(string.Format("请求失败,Function=[{0}]，出错原因：{1}", FunctionNumber.AddTaskGroup.FunctionNumber, ex.Message), ex);
                    }

                }

            }
            finally
            {
                // Runs on every exit path, including the rethrow above, so the caller is disposed
                // before any exception reaches the caller of this method.
                if (callerHelper != null) callerHelper.Dispose();
            }
            // Returns the rows read, or an empty list when Send was false or the reply had no
            // rows.
            return resultOut;
        }
        #endregion	// LSYW_Controller.pub_tran_addgroup end

        #region LSYW_Controller.jc_tran_addlog (jc_tran_addlog)
        ///<summary>
        ///添加操作日志
        ///</summary>
        public List<Tjc_tran_addlogOut> jc_tran_addlog(Tjc_tran_addlogIn paramIn)
        {
            // Empty on a false Send or a reply without rows, the same as every list-returning
            // method here.
            List<Tjc_tran_addlogOut> resultOut = new List<Tjc_tran_addlogOut>();
            ServiceCaller callerHelper = null;

            try
            {
                // The caller is owned by this call alone and is disposed in the finally below.
                callerHelper = new ServiceCaller();

                // Ten fields are packed. The strings use widths 32 (task_group_name, ip_address),
                // 64 (tran_task_name), 1024 (remark) and 128 (computer_name). operator_no,
                // task_group_id, tran_task_id, operate_date and operate_time are packed as 'I'
                // values with no width, so the date and time go over as integers taken from the
                // input model.
                callerHelper.Packer.BeginPack();

                //操作员号
                callerHelper.Packer.AddField("operator_no", (sbyte)'I'/*申请保存的字段类型*/, paramIn.OperatorNo);
                //任务组id
                callerHelper.Packer.AddField("task_group_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TaskgroupId);
                //任务组名称
                callerHelper.Packer.AddField("task_group_name", (sbyte)'S'/*申请保存的字段类型*/, 32, paramIn.TaskgroupName);
                //任务服务器地址
                callerHelper.Packer.AddField("ip_address", (sbyte)'S'/*申请保存的字段类型*/, 32, paramIn.IpAddress);
                //任务ID
                callerHelper.Packer.AddField("tran_task_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TrantaskId);
                //任务名称
                callerHelper.Packer.AddField("tran_task_name", (sbyte)'S'/*申请保存的字段类型*/, 64, paramIn.TrantaskName);
                //备注
                callerHelper.Packer.AddField("remark", (sbyte)'S'/*申请保存的字段类型*/, 1024, paramIn.Remark);
                //功能端电脑名
                callerHelper.Packer.AddField("computer_name", (sbyte)'S'/*申请保存的字段类型*/, 128, paramIn.ComputerName);
                //操作日期
                callerHelper.Packer.AddField("operate_date", (sbyte)'I'/*申请保存的字段类型*/, paramIn.OperateDate);
                //操作时间
                callerHelper.Packer.AddField("operate_time", (sbyte)'I'/*申请保存的字段类型*/, paramIn.OperateTime);
                // Every field of the log entry must be added before this call. Any AddField placed
                // after EndPack would fall outside the closed packet.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.AddOperationLog.SubSystemId != null ? FunctionNumber.AddOperationLog.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above falls back to sub_system_id when AddOperationLog has no
                // SubSystemId of its own. The branch comes from the shared company_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout, identical to the one used by every other method in this class.
                uint timeout = FunctionNumber.timeout;
                // The request goes out under AddOperationLog's function number. A false result
                // skips the reply loop and returns an empty list.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.AddOperationLog.FunctionNumber, timeout, 2, 0))
                {
                    // [出参结果集]包内包含的是所有的返回字段
                    try
                    {
                        //根据请求方式及XML配置文件可知，返回结果集为多行

                        while (!callerHelper.Unpacker.EOF)
                        {
                            // No columns are read from the reply rows, so each model stays as
                            // constructed. The list only conveys how many rows the server
                            // returned.
                            Tjc_tran_addlogOut modelOut = new Tjc_tran_addlogOut();

                            // The result count equals the number of reply rows. For example, a
                            // reply with one row yields a one-element list of default models.
                            resultOut.Add(modelOut);//加入到结果集

                            // Advances past the current row so the EOF check can end the loop.
                            callerHelper.Unpacker.Next();//下一行数据

                        }	//end of loop for[处理返回的多行数据]

                    }
                    catch (Exception ex)
                    {
                        // Wraps only failures raised while iterating the reply, adding
                        // AddOperationLog's function number to the message and keeping the
                        // original as the inner exception.
                        throw new Exception(string.Format("请求失败,Function=[{0}]，出错原因：{1}", FunctionNumber.AddOperationLog.FunctionNumber, ex.Message), ex);
                    }

                }

            }
            finally
            {
                // Disposal happens whether the request succeeded, returned false or threw.
                if (callerHelper != null) callerHelper.Dispose();
            }
            // Returns the list of empty models, one per reply row.
            return resultOut;
        }
        #endregion	// LSYW_Controller.jc_tran_addlog end

        #region LSYW_Controller.jc_tran_querylog (jc_tran_querylog)
        ///<summary>
        ///查询操作日志
        ///</summary>
        public List<Tjc_tran_querylogOut> jc_tran_querylog(Tjc_tran_querylogIn paramIn)
        {
            // Rows are appended in reply order, so the list keeps whatever order the server
            // returned.
            List<Tjc_tran_querylogOut> resultOut = new List<Tjc_tran_querylogOut>();
            ServiceCaller callerHelper = null;

            try
            {
                // One caller per query. Nothing from an earlier query is reused.
                callerHelper = new ServiceCaller();

                // Thirteen fields are packed, covering every column the loop below reads back. The
                // integers are trantask_logid, sys_date, sys_time, operator_no, task_group_id,
                // tran_task_id, operate_date and operate_time. The strings carry widths:
                // task_group_name 32, tran_task_name 64, ip_address 32, remark 1024, computer_name
                // 128. How the server uses these values to select rows is decided on the server
                // side.
                callerHelper.Packer.BeginPack();

                //任务执行日志id
                callerHelper.Packer.AddField("trantask_logid", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TrantaskLogid);
                //系统日期
                callerHelper.Packer.AddField("sys_date", (sbyte)'I'/*申请保存的字段类型*/, paramIn.SysDate);
                //系统时间
                callerHelper.Packer.AddField("sys_time", (sbyte)'I'/*申请保存的字段类型*/, paramIn.SysTime);
                //操作员号
                callerHelper.Packer.AddField("operator_no", (sbyte)'I'/*申请保存的字段类型*/, paramIn.OperatorNo);
                //任务组id
                callerHelper.Packer.AddField("task_group_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TaskgroupId);
                //任务组名称
                callerHelper.Packer.AddField("task_group_name", (sbyte)'S'/*申请保存的字段类型*/, 32, paramIn.TaskgroupName);
                //任务ID
                callerHelper.Packer.AddField("tran_task_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TrantaskId);
                //任务名称
                callerHelper.Packer.AddField("tran_task_name", (sbyte)'S'/*申请保存的字段类型*/, 64, paramIn.TrantaskName);
                //任务服务器地址
                callerHelper.Packer.AddField("ip_address", (sbyte)'S'/*申请保存的字段类型*/, 32, paramIn.IpAddress);
                //备注
                callerHelper.Packer.AddField("remark", (sbyte)'S'/*申请保存的字段类型*/, 1024, paramIn.Remark);
                //功能端电脑名
                callerHelper.Packer.AddField("computer_name", (sbyte)'S'/*申请保存的字段类型*/, 128, paramIn.ComputerName);
                //操作日期
                callerHelper.Packer.AddField("operate_date", (sbyte)'I'/*申请保存的字段类型*/, paramIn.OperateDate);
                //操作时间
                callerHelper.Packer.AddField("operate_time", (sbyte)'I'/*申请保存的字段类型*/, paramIn.OperateTime);
                // The query packet is complete only after this call, and Send relies on it being
                // closed.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.QueryOperationLog.SubSystemId != null ? FunctionNumber.QueryOperationLog.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above uses QueryOperationLog's override or else the shared
                // sub_system_id. The branch is always the shared company_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout. A large result set still has to arrive within this same limit.
                uint timeout = FunctionNumber.timeout;
                // A false return leaves resultOut empty and raises nothing, so an empty list can
                // mean either no matching rows or a send that did not succeed.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.QueryOperationLog.FunctionNumber, timeout, 2, 0))
                {
                    // [出参结果集]包内包含的是所有的返回字段
                    try
                    {
                        //根据请求方式及XML配置文件可知，返回结果集为多行

                        while (!callerHelper.Unpacker.EOF)
                        {
                            // Each row fills all thirteen columns. Columns packed as 'I' are read
                            // with GetInt and columns packed as 'S' with GetStr, so the read for
                            // each field follows its packed type.
                            Tjc_tran_querylogOut modelOut = new Tjc_tran_querylogOut();

                            //任务执行日志id
                            modelOut.TrantaskLogid = callerHelper.Unpacker.GetInt("trantask_logid"/*取出结果集当前行的变量名为trantask_logid变量值*/);

                            //系统日期
                            modelOut.SysDate = callerHelper.Unpacker.GetInt("sys_date"/*取出结果集当前行的变量名为sys_date变量值*/);

                            //系统时间
                            modelOut.SysTime = callerHelper.Unpacker.GetInt("sys_time"/*取出结果集当前行的变量名为sys_time变量值*/);

                            //操作员号
                            modelOut.OperatorNo = callerHelper.Unpacker.GetInt("operator_no"/*取出结果集当前行的变量名为operator_no变量值*/);

                            //任务组id
                            modelOut.TaskgroupId = callerHelper.Unpacker.GetInt("task_group_id"/*取出结果集当前行的变量名为task_group_id变量值*/);

                            //任务组名称
                            modelOut.TaskgroupName = callerHelper.Unpacker.GetStr("task_group_name"/*取出结果集当前行的变量名为task_group_name变量值*/);

                            //任务ID
                            modelOut.TrantaskId = callerHelper.Unpacker.GetInt("tran_task_id"/*取出结果集当前行的变量名为tran_task_id变量值*/);

                            //任务名称
                            modelOut.TrantaskName = callerHelper.Unpacker.GetStr("tran_task_name"/*取出结果集当前行的变量名为tran_task_name变量值*/);

                            //任务服务器地址
                            modelOut.IpAddress = callerHelper.Unpacker.GetStr("ip_address"/*取出结果集当前行的变量名为ip_address变量值*/);

                            //备注
                            modelOut.Remark = callerHelper.Unpacker.GetStr("remark"/*取出结果集当前行的变量名为remark变量值*/);

                            //功能端电脑名
                            modelOut.ComputerName = callerHelper.Unpacker.GetStr("computer_name"/*取出结果集当前行的变量名为computer_name变量值*/);

                            //操作日期
                            modelOut.OperateDate = callerHelper.Unpacker.GetInt("operate_date"/*取出结果集当前行的变量名为operate_date变量值*/);

                            //操作时间
                            modelOut.OperateTime = callerHelper.Unpacker.GetInt("operate_time"/*取出结果集当前行的变量名为operate_time变量值*/);

                            // Appended only after every column has been read, so a row whose read
                            // throws never appears in resultOut.
                            resultOut.Add(modelOut);//加入到结果集

                            // Moves to the next log row. The loop ends when EOF becomes true.
                            callerHelper.Unpacker.Next();//下一行数据

                        }	//end of loop for[处理返回的多行数据]

                    }
                    catch (Exception ex)
                    {
                        // A failure on any row discards the rows already collected, because the
                        // exception leaves the method before the return.
                        throw new Exception(string.Format("请求失败,Function=[{0}]，出错原因：{1}", FunctionNumber.QueryOperationLog.FunctionNumber, ex.Message), ex);
                    }

                }

            }
            finally
            {
                // Releases the caller after the query, on success and on failure.
                if (callerHelper != null) callerHelper.Dispose();
            }
            // Returns the log rows in reply order, or an empty list.
            return resultOut;
        }
        #endregion	// LSYW_Controller.jc_tran_querylog end

        #region LSYW_Controller.jc_tran_addrunsucc (jc_tran_addrunsucc)
        ///<summary>
        ///添加任务成功状态
        ///</summary>
        public List<Tjc_tran_addrunsuccOut> jc_tran_addrunsucc(Tjc_tran_addrunsuccIn paramIn)
        {
            // The result list is empty unless the server returns rows.
            List<Tjc_tran_addrunsuccOut> resultOut = new List<Tjc_tran_addrunsuccOut>();
            ServiceCaller callerHelper = null;

            try
            {
                // A new caller for this status record. It is disposed below.
                callerHelper = new ServiceCaller();

                // All seven fields are packed as 'I' with no width: task_group_id, tran_task_id,
                // lastexec_date, begin_time, end_time, succ_times and lastexec_time. This is the
                // same set of fields that jc_tran_gettaskstatus reads back from its reply rows.
                callerHelper.Packer.BeginPack();

                //任务组id
                callerHelper.Packer.AddField("task_group_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TaskgroupId);
                //任务ID
                callerHelper.Packer.AddField("tran_task_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TrantaskId);
                //最后执行日期
                callerHelper.Packer.AddField("lastexec_date", (sbyte)'I'/*申请保存的字段类型*/, paramIn.LastexecDate);
                //开始执行时间
                callerHelper.Packer.AddField("begin_time", (sbyte)'I'/*申请保存的字段类型*/, paramIn.BeginTime);
                //执行完成时间
                callerHelper.Packer.AddField("end_time", (sbyte)'I'/*申请保存的字段类型*/, paramIn.EndTime);
                //成功次数
                callerHelper.Packer.AddField("succ_times", (sbyte)'I'/*申请保存的字段类型*/, paramIn.SuccTimes);
                //最后执行时间
                callerHelper.Packer.AddField("lastexec_time", (sbyte)'I'/*申请保存的字段类型*/, paramIn.LastexecTime);
                // Closes the packet before the send.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.AddTaskRunSucc.SubSystemId != null ? FunctionNumber.AddTaskRunSucc.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above prefers AddTaskRunSucc.SubSystemId when it is non-null. The
                // branch comes from the shared company_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout, the same for every function in this class.
                uint timeout = FunctionNumber.timeout;
                // If this returns false, the method returns an empty list without an exception.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.AddTaskRunSucc.FunctionNumber, timeout, 2, 0))
                {
                    // [出参结果集]包内包含的是所有的返回字段
                    try
                    {
                        //根据请求方式及XML配置文件可知，返回结果集为多行

                        while (!callerHelper.Unpacker.EOF)
                        {
                            // No reply columns are copied, so every model has default values. Only
                            // the number of rows is carried back.
                            Tjc_tran_addrunsuccOut modelOut = new Tjc_tran_addrunsuccOut();

                            // One default model is added per reply row.
                            resultOut.Add(modelOut);//加入到结果集

                            // The only step that moves to the next row.
                            callerHelper.Unpacker.Next();//下一行数据

                        }	//end of loop for[处理返回的多行数据]

                    }
                    catch (Exception ex)
                    {
                        // Unpacking failures are wrapped with AddTaskRunSucc's function number.
                        // Errors from packing or Send are not wrapped here.
                        throw new Exception(string.Format("请求失败,Function=[{0}]，出错原因：{1}", FunctionNumber.AddTaskRunSucc.FunctionNumber, ex.Message), ex);
                    }

                }

            }
            finally
            {
                // The caller is disposed on every path.
                if (callerHelper != null) callerHelper.Dispose();
            }
            // Returns one default model per reply row.
            return resultOut;
        }
        #endregion	// LSYW_Controller.jc_tran_addrunsucc end

        #region LSYW_Controller.pub_tran_addtask (pub_tran_addtask)
        ///<summary>
        ///添加任务
        ///</summary>
        public List<Tpub_tran_addtaskOut> pub_tran_addtask(Tpub_tran_addtaskIn paramIn)
        {
            // The list starts empty and only grows inside the reply loop.
            List<Tpub_tran_addtaskOut> resultOut = new List<Tpub_tran_addtaskOut>();
            ServiceCaller callerHelper = null;

            try
            {
                // Fresh caller for this request.
                callerHelper = new ServiceCaller();

                // Ten fields are packed. The strings take widths: tran_task_name,
                // tran_task_dllname and tran_task_classname 64 each, tran_task_schedule 1024,
                // tran_task_config 4000, remark 1024. use_flag is packed with type 'C' and no
                // width, like the 'I' fields. pub_tran_gettasklist reads use_flag back with
                // GetChar.
                callerHelper.Packer.BeginPack();

                //任务组id
                callerHelper.Packer.AddField("task_group_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TaskgroupId);
                //任务ID
                callerHelper.Packer.AddField("tran_task_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TrantaskId);
                //任务名称
                callerHelper.Packer.AddField("tran_task_name", (sbyte)'S'/*申请保存的字段类型*/, 64, paramIn.TrantaskName);
                //任务配置dll文件路径
                callerHelper.Packer.AddField("tran_task_dllname", (sbyte)'S'/*申请保存的字段类型*/, 64, paramIn.TrantaskDllname);
                //任务配置类名称
                callerHelper.Packer.AddField("tran_task_classname", (sbyte)'S'/*申请保存的字段类型*/, 64, paramIn.TrantaskClassname);
                //任务计划设置
                callerHelper.Packer.AddField("tran_task_schedule", (sbyte)'S'/*申请保存的字段类型*/, 1024, paramIn.TrantaskSchedule);
                //任务配置参数
                callerHelper.Packer.AddField("tran_task_config", (sbyte)'S'/*申请保存的字段类型*/, 4000, paramIn.TrantaskConfig);
                //任务失败检查间隔时间
                callerHelper.Packer.AddField("tran_task_fail_interval", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TrantaskFailInterval);
                //启用标志
                callerHelper.Packer.AddField("use_flag", (sbyte)'C'/*申请保存的字段类型*/, paramIn.UseFlag);
                //备注
                callerHelper.Packer.AddField("remark", (sbyte)'S'/*申请保存的字段类型*/, 1024, paramIn.Remark);
                // EndPack must follow the last AddField and come before Send.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.AddTask.SubSystemId != null ? FunctionNumber.AddTask.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above uses AddTask's own id when set, otherwise the shared
                // sub_system_id. The branch comes from the shared company_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout for the send below.
                uint timeout = FunctionNumber.timeout;
                // A false result skips the reply loop entirely.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.AddTask.FunctionNumber, timeout, 2, 0))
                {
                    // [出参结果集]包内包含的是所有的返回字段
                    try
                    {
                        //根据请求方式及XML配置文件可知，返回结果集为多行

                        while (!callerHelper.Unpacker.EOF)
                        {
                            // The rows carry no columns that this method reads, so each model is
                            // default-constructed.
                            Tpub_tran_addtaskOut modelOut = new Tpub_tran_addtaskOut();

                            // Adds one model per row returned.
                            resultOut.Add(modelOut);//加入到结果集

                            // Advances the reply cursor.
                            callerHelper.Unpacker.Next();//下一行数据

                        }	//end of loop for[处理返回的多行数据]

                    }  catch (Exception ex)
                    {
                        // Only errors raised during row iteration receive AddTask's function
                        // number in the message.
                        throw new Exception(string.Format("请求失败,Function=[{0}]，出错原因：{1}", FunctionNumber.AddTask.FunctionNumber, ex.Message), ex);
                    }

                }

            }
            finally
            {
                // Always disposes the caller, even when the wrapped exception is thrown.
                if (callerHelper != null) callerHelper.Dispose();
            }
            // Returns the default models, one per reply row.
            return resultOut;
        }
        #endregion	// LSYW_Controller.pub_tran_addtask end

        #region LSYW_Controller.pub_tran_delgroup (pub_tran_delgroup)
        ///<summary>
        ///删除任务组
        ///</summary>
        public List<Tpub_tran_delgroupOut> pub_tran_delgroup(Tpub_tran_delgroupIn paramIn)
        {
            // Empty list unless the reply contains rows.
            List<Tpub_tran_delgroupOut> resultOut = new List<Tpub_tran_delgroupOut>();
            ServiceCaller callerHelper = null;

            try
            {
                // Caller scoped to this single deletion request.
                callerHelper = new ServiceCaller();

                // The packet holds only task_group_id as an 'I' field, so the deletion is
                // addressed by that id alone.
                callerHelper.Packer.BeginPack();

                //任务组id
                callerHelper.Packer.AddField("task_group_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TaskgroupId);
                // Closes the one-field packet.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.DelTaskGroup.SubSystemId != null ? FunctionNumber.DelTaskGroup.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above falls back to sub_system_id when DelTaskGroup has no
                // override.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout.
                uint timeout = FunctionNumber.timeout;
                // Sends under DelTaskGroup's function number. A false result returns an empty list
                // without an exception.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.DelTaskGroup.FunctionNumber, timeout, 2, 0))
                {
                    // [出参结果集]包内包含的是所有的返回字段
                    try
                    {
                        //根据请求方式及XML配置文件可知，返回结果集为多行

                        while (!callerHelper.Unpacker.EOF)
                        {
                            // No columns are read, so the models only count reply rows.
                            Tpub_tran_delgroupOut modelOut = new Tpub_tran_delgroupOut();

                            // One entry per reply row.
                            resultOut.Add(modelOut);//加入到结果集

                            // Moves to the next reply row.
                            callerHelper.Unpacker.Next();//下一行数据

                        }	//end of loop for[处理返回的多行数据]

                    }   catch (Exception ex)
                    {
                        // Wraps failures raised while reading the reply, using DelTaskGroup's
                        // function number.
                        throw new Exception(string.Format("请求失败,Function=[{0}]，出错原因：{1}", FunctionNumber.DelTaskGroup.FunctionNumber, ex.Message), ex);
                    }

                }

            }
            finally
            {
                // The caller is released on every exit path.
                if (callerHelper != null) callerHelper.Dispose();
            }
            // Returns a count-only list of default models.
            return resultOut;
        }
        #endregion	// LSYW_Controller.pub_tran_delgroup end

        #region LSYW_Controller.pub_tran_deltask (pub_tran_deltask)
        ///<summary>
        ///删除任务
        ///</summary>
        public List<Tpub_tran_deltaskOut> pub_tran_deltask(Tpub_tran_deltaskIn paramIn)
        {
            // The result list starts empty.
            List<Tpub_tran_deltaskOut> resultOut = new List<Tpub_tran_deltaskOut>();
            ServiceCaller callerHelper = null;

            try
            {
                // New caller for this deletion.
                callerHelper = new ServiceCaller();

                // Two 'I' fields identify the task: task_group_id and tran_task_id. Neither
                // carries a width.
                callerHelper.Packer.BeginPack();

                //任务组id
                callerHelper.Packer.AddField("task_group_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TaskgroupId);
                //任务ID
                callerHelper.Packer.AddField("tran_task_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TrantaskId);
                // Both identifiers must be added before this call.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.DelTask.SubSystemId != null ? FunctionNumber.DelTask.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above prefers DelTask.SubSystemId and otherwise uses the shared
                // sub_system_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout.
                uint timeout = FunctionNumber.timeout;
                // On false, nothing is unpacked and an empty list is returned.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.DelTask.FunctionNumber, timeout, 2, 0))
                {
                    // [出参结果集]包内包含的是所有的返回字段
                    try
                    {
                        //根据请求方式及XML配置文件可知，返回结果集为多行

                        while (!callerHelper.Unpacker.EOF)
                        {
                            // A default model for each reply row, with no column reads.
                            Tpub_tran_deltaskOut modelOut = new Tpub_tran_deltaskOut();

                            // Adds the model for this row.
                            resultOut.Add(modelOut);//加入到结果集

                            // Advances so the loop can reach EOF.
                            callerHelper.Unpacker.Next();//下一行数据

                        }	//end of loop for[处理返回的多行数据]

                    }   catch (Exception ex)
                    {
                        // The message carries DelTask's function number. The cause is kept as the
                        // inner exception.
                        throw new Exception(string.Format("请求失败,Function=[{0}]，出错原因：{1}", FunctionNumber.DelTask.FunctionNumber, ex.Message), ex);
                    }

                }

            }
            finally
            {
                // Disposes the caller whether or not an exception is in flight.
                if (callerHelper != null) callerHelper.Dispose();
            }
            // Returns the default models, one per reply row.
            return resultOut;
        }
        #endregion	// LSYW_Controller.pub_tran_deltask end

        #region LSYW_Controller.pub_tran_getgrouplist (pub_tran_getgrouplist)
        ///<summary>
        ///查询任务组列表
        ///</summary>
        public List<Tpub_tran_getgrouplistOut> pub_tran_getgrouplist(Tpub_tran_getgrouplistIn paramIn)
        {
            // Holds one entry per task group row in the reply.
            List<Tpub_tran_getgrouplistOut> resultOut = new List<Tpub_tran_getgrouplistOut>();
            ServiceCaller callerHelper = null;

            try
            {
                // Fresh caller for the listing request.
                callerHelper = new ServiceCaller();

                // The request carries operator_no and task_group_id, both as 'I' fields with no
                // width.
                callerHelper.Packer.BeginPack();

                //操作员号
                callerHelper.Packer.AddField("operator_no", (sbyte)'I'/*申请保存的字段类型*/, paramIn.OperatorNo);
                //任务组id
                callerHelper.Packer.AddField("task_group_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TaskgroupId);
                // Closes the two-field request.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.GetTaskGroupList.SubSystemId != null ? FunctionNumber.GetTaskGroupList.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above uses GetTaskGroupList's override if present, otherwise
                // sub_system_id. The branch comes from company_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout.
                uint timeout = FunctionNumber.timeout;
                // A false send yields an empty list, the same as a reply with no groups.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.GetTaskGroupList.FunctionNumber, timeout, 2, 0))
                {
                    // [出参结果集]包内包含的是所有的返回字段
                    try
                    {
                        //根据请求方式及XML配置文件可知，返回结果集为多行

                        while (!callerHelper.Unpacker.EOF)
                        {
                            // Each row is read into the same seven fields that pub_tran_addgroup
                            // and pub_tran_modgroup pack. port and task_group_id use GetInt and
                            // the rest use GetStr.
                            Tpub_tran_getgrouplistOut modelOut = new Tpub_tran_getgrouplistOut();

                            //任务组id
                            modelOut.TaskgroupId = callerHelper.Unpacker.GetInt("task_group_id"/*取出结果集当前行的变量名为task_group_id变量值*/);

                            //任务组名称
                            modelOut.TaskgroupName = callerHelper.Unpacker.GetStr("task_group_name"/*取出结果集当前行的变量名为task_group_name变量值*/);

                            //任务组配置
                            modelOut.TaskgroupConfig = callerHelper.Unpacker.GetStr("task_group_config"/*取出结果集当前行的变量名为task_group_config变量值*/);

                            //任务服务器名
                            modelOut.ComputerName = callerHelper.Unpacker.GetStr("computer_name"/*取出结果集当前行的变量名为computer_name变量值*/);

                            //任务服务器地址
                            modelOut.IpAddress = callerHelper.Unpacker.GetStr("ip_address"/*取出结果集当前行的变量名为ip_address变量值*/);

                            //任务服务器端口
                            modelOut.Port = callerHelper.Unpacker.GetInt("port"/*取出结果集当前行的变量名为port变量值*/);

                            //备注
                            modelOut.Remark = callerHelper.Unpacker.GetStr("remark"/*取出结果集当前行的变量名为remark变量值*/);

                            // Appended after all seven reads, so a partly read row is never added.
                            resultOut.Add(modelOut);//加入到结果集

                            // Moves to the next group row.
                            callerHelper.Unpacker.Next();//下一行数据

                        }	//end of loop for[处理返回的多行数据]

                    }
                    catch (Exception ex)
                    {
                        // A failure on any row drops the rows already read and rethrows with
                        // GetTaskGroupList's function number.
                        throw new Exception(string.Format("请求失败,Function=[{0}]，出错原因：{1}", FunctionNumber.GetTaskGroupList.FunctionNumber, ex.Message), ex);
                    }

                }

            }
            finally
            {
                // Releases the caller on every path.
                if (callerHelper != null) callerHelper.Dispose();
            }
            // Returns the groups in reply order.
            return resultOut;
        }
        #endregion	// LSYW_Controller.pub_tran_getgrouplist end

        #region LSYW_Controller.pub_tran_gettasklist (pub_tran_gettasklist)
        ///<summary>
        ///查询任务列表
        ///</summary>
        public List<Tpub_tran_gettasklistOut> pub_tran_gettasklist(Tpub_tran_gettasklistIn paramIn)
        {
            // One entry per task row in the reply.
            List<Tpub_tran_gettasklistOut> resultOut = new List<Tpub_tran_gettasklistOut>();
            ServiceCaller callerHelper = null;

            try
            {
                // New caller for this listing.
                callerHelper = new ServiceCaller();

                // Filters are packed as two 'I' fields: operator_no and task_group_id.
                callerHelper.Packer.BeginPack();

                //操作员号
                callerHelper.Packer.AddField("operator_no", (sbyte)'I'/*申请保存的字段类型*/, paramIn.OperatorNo);
                //任务组id
                callerHelper.Packer.AddField("task_group_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TaskgroupId);
                // Ends packing before the send.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.GetTaskList.SubSystemId != null ? FunctionNumber.GetTaskList.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above uses GetTaskList.SubSystemId when non-null. The branch is
                // the shared company_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout.
                uint timeout = FunctionNumber.timeout;
                // On false, the loop is skipped and an empty list is returned.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.GetTaskList.FunctionNumber, timeout, 2, 0))
                {
                    // [出参结果集]包内包含的是所有的返回字段
                    try
                    {
                        //根据请求方式及XML配置文件可知，返回结果集为多行

                        while (!callerHelper.Unpacker.EOF)
                        {
                            // Reads the same columns that pub_tran_addtask packs, except
                            // tran_task_fail_interval, which is not read here. use_flag is read
                            // with GetChar, matching its 'C' packing, and the other text columns
                            // use GetStr.
                            Tpub_tran_gettasklistOut modelOut = new Tpub_tran_gettasklistOut();

                            //任务组id
                            modelOut.TaskgroupId = callerHelper.Unpacker.GetInt("task_group_id"/*取出结果集当前行的变量名为task_group_id变量值*/);

                            //任务ID
                            modelOut.TrantaskId = callerHelper.Unpacker.GetInt("tran_task_id"/*取出结果集当前行的变量名为tran_task_id变量值*/);

                            //任务名称
                            modelOut.TrantaskName = callerHelper.Unpacker.GetStr("tran_task_name"/*取出结果集当前行的变量名为tran_task_name变量值*/);

                            //任务配置dll文件路径
                            modelOut.TrantaskDllname = callerHelper.Unpacker.GetStr("tran_task_dllname"/*取出结果集当前行的变量名为tran_task_dllname变量值*/);

                            //任务配置类名称
                            modelOut.TrantaskClassname = callerHelper.Unpacker.GetStr("tran_task_classname"/*取出结果集当前行的变量名为tran_task_classname变量值*/);

                            //任务计划设置
                            modelOut.TrantaskSchedule = callerHelper.Unpacker.GetStr("tran_task_schedule"/*取出结果集当前行的变量名为tran_task_schedule变量值*/);

                            //任务配置参数
                            modelOut.TrantaskConfig = callerHelper.Unpacker.GetStr("tran_task_config"/*取出结果集当前行的变量名为tran_task_config变量值*/);

                            //启用标志
                            modelOut.UseFlag = callerHelper.Unpacker.GetChar("use_flag"/*取出结果集当前行的变量名为use_flag变量值*/);

                            //备注
                            modelOut.Remark = callerHelper.Unpacker.GetStr("remark"/*取出结果集当前行的变量名为remark变量值*/);

                            // Rows are added in reply order after every read succeeds.
                            resultOut.Add(modelOut);//加入到结果集

                            // Advances to the next task row.
                            callerHelper.Unpacker.Next();//下一行数据

                        }	//end of loop for[处理返回的多行数据]

                    }
                    catch (Exception ex)
                    {
                        // Wraps failures raised while reading the task rows, using GetTaskList's
                        // function number.
                        throw new Exception(string.Format("请求失败,Function=[{0}]，出错原因：{1}", FunctionNumber.GetTaskList.FunctionNumber, ex.Message), ex);
                    }

                }

            }
            finally
            {
                // The caller is disposed on every exit.
                if (callerHelper != null) callerHelper.Dispose();
            }
            // Returns the task rows, or an empty list.
            return resultOut;
        }
        #endregion	// LSYW_Controller.pub_tran_gettasklist end

        #region LSYW_Controller.jc_tran_gettaskstatus (jc_tran_gettaskstatus)
        ///<summary>
        ///查询任务状态
        ///</summary>
        public List<Tjc_tran_gettaskstatusOut> jc_tran_gettaskstatus(Tjc_tran_gettaskstatusIn paramIn)
        {
            // Holds one status entry per reply row.
            List<Tjc_tran_gettaskstatusOut> resultOut = new List<Tjc_tran_gettaskstatusOut>();
            ServiceCaller callerHelper = null;

            try
            {
                // Fresh caller for the status query.
                callerHelper = new ServiceCaller();

                // Five 'I' fields are packed: task_group_id, lastexec_time, tran_task_id,
                // begin_time and lastexec_date. end_time and succ_times are not sent but are read
                // back from each reply row.
                callerHelper.Packer.BeginPack();

                //任务组id
                callerHelper.Packer.AddField("task_group_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TaskgroupId);
                //最后执行时间
                callerHelper.Packer.AddField("lastexec_time", (sbyte)'I'/*申请保存的字段类型*/, paramIn.LastexecTime);
                //任务ID
                callerHelper.Packer.AddField("tran_task_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TrantaskId);
                //开始执行时间
                callerHelper.Packer.AddField("begin_time", (sbyte)'I'/*申请保存的字段类型*/, paramIn.BeginTime);
                //最后执行日期
                callerHelper.Packer.AddField("lastexec_date", (sbyte)'I'/*申请保存的字段类型*/, paramIn.LastexecDate);
                // Closes the query packet.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.GetTaskStatus.SubSystemId != null ? FunctionNumber.GetTaskStatus.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above uses GetTaskStatus's override when set, else the shared
                // sub_system_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout.
                uint timeout = FunctionNumber.timeout;
                // A false send returns an empty list without an exception.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.GetTaskStatus.FunctionNumber, timeout, 2, 0))
                {
                    // [出参结果集]包内包含的是所有的返回字段
                    try
                    {
                        //根据请求方式及XML配置文件可知，返回结果集为多行

                        while (!callerHelper.Unpacker.EOF)
                        {
                            // Each row fills seven integer columns, all read with GetInt. This
                            // matches the seven fields that jc_tran_addrunsucc packs.
                            Tjc_tran_gettaskstatusOut modelOut = new Tjc_tran_gettaskstatusOut();

                            //任务组id
                            modelOut.TaskgroupId = callerHelper.Unpacker.GetInt("task_group_id"/*取出结果集当前行的变量名为task_group_id变量值*/);

                            //任务ID
                            modelOut.TrantaskId = callerHelper.Unpacker.GetInt("tran_task_id"/*取出结果集当前行的变量名为tran_task_id变量值*/);

                            //最后执行日期
                            modelOut.LastexecDate = callerHelper.Unpacker.GetInt("lastexec_date"/*取出结果集当前行的变量名为lastexec_date变量值*/);

                            //开始执行时间
                            modelOut.BeginTime = callerHelper.Unpacker.GetInt("begin_time"/*取出结果集当前行的变量名为begin_time变量值*/);

                            //执行完成时间
                            modelOut.EndTime = callerHelper.Unpacker.GetInt("end_time"/*取出结果集当前行的变量名为end_time变量值*/);

                            //成功次数
                            modelOut.SuccTimes = callerHelper.Unpacker.GetInt("succ_times"/*取出结果集当前行的变量名为succ_times变量值*/);

                            //最后执行时间
                            modelOut.LastexecTime = callerHelper.Unpacker.GetInt("lastexec_time"/*取出结果集当前行的变量名为lastexec_time变量值*/);

                            // Added only after all seven reads succeed.
                            resultOut.Add(modelOut);//加入到结果集

                            // Moves to the next status row.
                            callerHelper.Unpacker.Next();//下一行数据

                        }	//end of loop for[处理返回的多行数据]

                    }
                    catch (Exception ex)
                    {
                        // Wraps read failures with GetTaskStatus's function number.
                        throw new Exception(string.Format("请求失败,Function=[{0}]，出错原因：{1}", FunctionNumber.GetTaskStatus.FunctionNumber, ex.Message), ex);
                    }

                }

            }
            finally
            {
                // Disposes the caller on every path.
                if (callerHelper != null) callerHelper.Dispose();
            }
            // Returns the status rows in reply order.
            return resultOut;
        }
        #endregion	// LSYW_Controller.jc_tran_gettaskstatus end

        #region LSYW_Controller.pub_tran_login (pub_tran_login)
        ///<summary>
        ///用户登录
        ///</summary>
        public List<Tpub_tran_loginOut> pub_tran_login(Tpub_tran_loginIn paramIn)
        {
            // Empty unless the login reply contains rows.
            List<Tpub_tran_loginOut> resultOut = new List<Tpub_tran_loginOut>();
            ServiceCaller callerHelper = null;

            try
            {
                //使用柜台服务中间件发起服务
                callerHelper = new ServiceCaller();

                // operator_no is packed as 'I' and operator_pwd as 'S' with width 64.
                callerHelper.Packer.BeginPack();

                //操作员号
                callerHelper.Packer.AddField("operator_no", (sbyte)'I'/*申请保存的字段类型*/, paramIn.OperatorNo);
                //操作员密码
                callerHelper.Packer.AddField("operator_pwd", (sbyte)'S'/*申请保存的字段类型*/, 64, paramIn.OperatorPwd);
                // Closes the two-field login packet.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.Login.SubSystemId != null ? FunctionNumber.Login.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above uses Login's override or the shared sub_system_id. The
                // branch is the shared company_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout.
                uint timeout = FunctionNumber.timeout;
                // If Send returns false, the list stays empty, so callers see a login with no
                // token rather than an exception.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.Login.FunctionNumber, timeout, 2, 0))
                {
                    // [出参结果集]包内包含的是所有的返回字段
                    try
                    {
                        //根据请求方式及XML配置文件可知，返回结果集为多行

                        while (!callerHelper.Unpacker.EOF)
                        {
                            // user_token, auth_id and operator_no are all read with GetStr.
                            // ls_tran_passwdupdate later packs user_token, auth_id and operator_no
                            // as 'S' fields.
                            Tpub_tran_loginOut modelOut = new Tpub_tran_loginOut();

                            //用户令牌
                            modelOut.UserToken = callerHelper.Unpacker.GetStr("user_token"/*取出结果集当前行的变量名为user_token变量值*/);

                            //AuthId
                            modelOut.AuthId = callerHelper.Unpacker.GetStr("auth_id"/*取出结果集当前行的变量名为auth_id变量值*/);

                            //操作员id
                            modelOut.OperatorNo = callerHelper.Unpacker.GetStr("operator_no"/*取出结果集当前行的变量名为operator_no变量值*/);

                            // Adds the session details for this row.
                            resultOut.Add(modelOut);//加入到结果集

                            // Advances to the next reply row.
                            callerHelper.Unpacker.Next();//下一行数据

                        }	//end of loop for[处理返回的多行数据]

                    }
                    catch (Exception ex)
                    {
                        // Wraps failures while reading the login reply, with Login's function
                        // number.
                        throw new Exception(string.Format("请求失败,Function=[{0}]，出错原因：{1}", FunctionNumber.Login.FunctionNumber, ex.Message), ex);
                    }

                }

            } catch (Exception se)
            {
                // This outer catch is the only one among the instance methods. It rethrows
                // whatever reached it, either the wrapped exception above or an error from packing
                // or Send, after which the finally still runs.
                throw se;
            }
            finally
            {
                // The caller is disposed after the rethrow or the normal exit.
                if (callerHelper != null) callerHelper.Dispose();
            }
            // Returns the session rows.
            return resultOut;
        }
        #endregion	// LSYW_Controller.pub_tran_login end

        #region LSYW_Controller.pub_tran_modgroup (pub_tran_modgroup)
        ///<summary>
        ///修改任务组
        ///</summary>
        public List<Tpub_tran_modgroupOut> pub_tran_modgroup(Tpub_tran_modgroupIn paramIn)
        {
            // The list starts empty and fills only from reply rows.
            List<Tpub_tran_modgroupOut> resultOut = new List<Tpub_tran_modgroupOut>();
            ServiceCaller callerHelper = null;

            try
            {
                // New caller for the modification.
                callerHelper = new ServiceCaller();

                // Packs the same seven fields as pub_tran_addgroup, with identical type codes and
                // widths: name 32, config 4000, computer_name 128, ip_address 32, remark 1024,
                // plus task_group_id and port as 'I'.
                callerHelper.Packer.BeginPack();

                //任务组id
                callerHelper.Packer.AddField("task_group_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TaskgroupId);
                //任务组名称
                callerHelper.Packer.AddField("task_group_name", (sbyte)'S'/*申请保存的字段类型*/, 32, paramIn.TaskgroupName);
                //任务组配置
                callerHelper.Packer.AddField("task_group_config", (sbyte)'S'/*申请保存的字段类型*/, 4000, paramIn.TaskgroupConfig);
                //任务服务器名
                callerHelper.Packer.AddField("computer_name", (sbyte)'S'/*申请保存的字段类型*/, 128, paramIn.ComputerName);
                //任务服务器地址
                callerHelper.Packer.AddField("ip_address", (sbyte)'S'/*申请保存的字段类型*/, 32, paramIn.IpAddress);
                //任务服务器端口
                callerHelper.Packer.AddField("port", (sbyte)'I'/*申请保存的字段类型*/, paramIn.Port);
                //备注
                callerHelper.Packer.AddField("remark", (sbyte)'S'/*申请保存的字段类型*/, 1024, paramIn.Remark);
                // Closes the packet.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.ModTaskGroup.SubSystemId != null ? FunctionNumber.ModTaskGroup.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above comes from ModTaskGroup's override or sub_system_id. The
                // branch comes from company_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout.
                uint timeout = FunctionNumber.timeout;
                // A false send returns an empty list.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.ModTaskGroup.FunctionNumber, timeout, 2, 0))
                {
                    // [出参结果集]包内包含的是所有的返回字段
                    try
                    {
                        //根据请求方式及XML配置文件可知，返回结果集为多行

                        while (!callerHelper.Unpacker.EOF)
                        {
                            // No reply columns are read, so each model is default.
                            Tpub_tran_modgroupOut modelOut = new Tpub_tran_modgroupOut();

                            // One entry per reply row.
                            resultOut.Add(modelOut);//加入到结果集

                            // Advances the reply cursor.
                            callerHelper.Unpacker.Next();//下一行数据

                        }	//end of loop for[处理返回的多行数据]

                    }
                    catch (Exception ex)
                    {
                        // Wraps row-reading failures with ModTaskGroup's function number.
                        throw new Exception(string.Format("请求失败,Function=[{0}]，出错原因：{1}", FunctionNumber.ModTaskGroup.FunctionNumber, ex.Message), ex);
                    }

                }

            }
            finally
            {
                // Always releases the caller.
                if (callerHelper != null) callerHelper.Dispose();
            }
            // Returns the default models, one per reply row.
            return resultOut;
        }
        #endregion	// LSYW_Controller.pub_tran_modgroup end

        #region LSYW_Controller.pub_tran_modtask (pub_tran_modtask)
        ///<summary>
        ///修改任务
        ///</summary>
        public List<Tpub_tran_modtaskOut> pub_tran_modtask(Tpub_tran_modtaskIn paramIn)
        {
            // The list starts empty.
            List<Tpub_tran_modtaskOut> resultOut = new List<Tpub_tran_modtaskOut>();
            ServiceCaller callerHelper = null;

            try
            {
                // Caller scoped to this modification.
                callerHelper = new ServiceCaller();

                // Packs the same ten fields as pub_tran_addtask, with the same type codes and
                // widths, including use_flag as 'C'. Only the function number used by Send
                // differs.
                callerHelper.Packer.BeginPack();

                //任务组id
                callerHelper.Packer.AddField("task_group_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TaskgroupId);
                //任务ID
                callerHelper.Packer.AddField("tran_task_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TrantaskId);
                //任务名称
                callerHelper.Packer.AddField("tran_task_name", (sbyte)'S'/*申请保存的字段类型*/, 64, paramIn.TrantaskName);
                //任务配置dll文件路径
                callerHelper.Packer.AddField("tran_task_dllname", (sbyte)'S'/*申请保存的字段类型*/, 64, paramIn.TrantaskDllname);
                //任务配置类名称
                callerHelper.Packer.AddField("tran_task_classname", (sbyte)'S'/*申请保存的字段类型*/, 64, paramIn.TrantaskClassname);
                //任务计划设置
                callerHelper.Packer.AddField("tran_task_schedule", (sbyte)'S'/*申请保存的字段类型*/, 1024, paramIn.TrantaskSchedule);
                //任务配置参数
                callerHelper.Packer.AddField("tran_task_config", (sbyte)'S'/*申请保存的字段类型*/, 4000, paramIn.TrantaskConfig);
                //任务失败检查间隔时间
                callerHelper.Packer.AddField("tran_task_fail_interval", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TrantaskFailInterval);
                //启用标志
                callerHelper.Packer.AddField("use_flag", (sbyte)'C'/*申请保存的字段类型*/, paramIn.UseFlag);
                //备注
                callerHelper.Packer.AddField("remark", (sbyte)'S'/*申请保存的字段类型*/, 1024, paramIn.Remark);
                // Closes the packet before sending.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.ModTask.SubSystemId != null ? FunctionNumber.ModTask.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above prefers ModTask.SubSystemId and falls back to sub_system_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout.
                uint timeout = FunctionNumber.timeout;
                // On false, the reply is not read and an empty list is returned.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.ModTask.FunctionNumber, timeout, 2, 0))
                {
                    // [出参结果集]包内包含的是所有的返回字段
                    try
                    {
                        //根据请求方式及XML配置文件可知，返回结果集为多行

                        while (!callerHelper.Unpacker.EOF)
                        {
                            // Default model per row, with no columns copied.
                            Tpub_tran_modtaskOut modelOut = new Tpub_tran_modtaskOut();

                            // Adds one entry per reply row.
                            resultOut.Add(modelOut);//加入到结果集

                            // Advances to the next row.
                            callerHelper.Unpacker.Next();//下一行数据

                        }	//end of loop for[处理返回的多行数据]

                    }
                    catch (Exception ex)
                    {
                        // Wraps reading failures with ModTask's function number.
                        throw new Exception(string.Format("请求失败,Function=[{0}]，出错原因：{1}", FunctionNumber.ModTask.FunctionNumber, ex.Message), ex);
                    }

                }

            }
            finally
            {
                // Disposes the caller on all paths.
                if (callerHelper != null) callerHelper.Dispose();
            }
            // Returns one default model per reply row.
            return resultOut;
        }
        #endregion	// LSYW_Controller.pub_tran_modtask end

        #region LSYW_Controller.pub_tran_addoptrqx (pub_tran_addoptrqx)
        ///<summary>
        ///添加任务组操作权限
        ///</summary>
        public List<Tpub_tran_addoptrqxOut> pub_tran_addoptrqx(Tpub_tran_addoptrqxIn paramIn)
        {
            // The list starts empty.
            List<Tpub_tran_addoptrqxOut> resultOut = new List<Tpub_tran_addoptrqxOut>();
            ServiceCaller callerHelper = null;

            try
            {
                // Fresh caller for the permission request.
                callerHelper = new ServiceCaller();

                // Packs operator_no and task_group_id as 'I', and readonly_flag as 'C' with no
                // width. ls_tran_getoperaauthlist reads readonly_flag back with GetChar.
                callerHelper.Packer.BeginPack();

                //操作员号
                callerHelper.Packer.AddField("operator_no", (sbyte)'I'/*申请保存的字段类型*/, paramIn.OperatorNo);
                //任务组id
                callerHelper.Packer.AddField("task_group_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TaskgroupId);
                //只读权限标志
                callerHelper.Packer.AddField("readonly_flag", (sbyte)'C'/*申请保存的字段类型*/, paramIn.ReadonlyFlag);
                // Closes the three-field packet.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.AddOptRight.SubSystemId != null ? FunctionNumber.AddOptRight.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above uses AddOptRight's override or sub_system_id. The branch
                // comes from company_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout.
                uint timeout = FunctionNumber.timeout;
                // A false send returns an empty list without an exception.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.AddOptRight.FunctionNumber, timeout, 2, 0))
                {
                    // [出参结果集]包内包含的是所有的返回字段
                    try
                    {
                        //根据请求方式及XML配置文件可知，返回结果集为多行

                        while (!callerHelper.Unpacker.EOF)
                        {
                            // No columns are read from the rows.
                            Tpub_tran_addoptrqxOut modelOut = new Tpub_tran_addoptrqxOut();

                            // One default model per reply row.
                            resultOut.Add(modelOut);//加入到结果集

                            // Advances the cursor.
                            callerHelper.Unpacker.Next();//下一行数据

                        }	//end of loop for[处理返回的多行数据]

                    }
                    catch (Exception ex)
                    {
                        // Wraps failures with AddOptRight's function number as a plain Exception.
                        throw new Exception(string.Format("请求失败,Function=[{0}]，出错原因：{1}", FunctionNumber.AddOptRight.FunctionNumber, ex.Message), ex);
                    }

                }

            }
            finally
            {
                // Always disposes the caller.
                if (callerHelper != null) callerHelper.Dispose();
            }
            // Returns the count-only list.
            return resultOut;
        }
        #endregion	// LSYW_Controller.pub_tran_addoptrqx end

        #region LSYW_Controller.pub_tran_gettaskclist (pub_tran_gettaskclist)
        ///<summary>
        ///显示系统支持的任务配置
        ///</summary>
        public List<Tpub_tran_gettaskclistOut> pub_tran_gettaskclist(Tpub_tran_gettaskclistIn paramIn)
        {
            // Holds one entry per configuration row returned.
            List<Tpub_tran_gettaskclistOut> resultOut = new List<Tpub_tran_gettaskclistOut>();
            ServiceCaller callerHelper = null;

            try
            {
                // New caller for the configuration listing.
                callerHelper = new ServiceCaller();

                // The only request field is task_group_id, packed as 'I'.
                callerHelper.Packer.BeginPack();

                //任务组id
                callerHelper.Packer.AddField("task_group_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TaskgroupId);
                // Closes the one-field packet.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.GetTaskcList.SubSystemId != null ? FunctionNumber.GetTaskcList.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above uses GetTaskcList.SubSystemId when set, otherwise
                // sub_system_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout.
                uint timeout = FunctionNumber.timeout;
                // A false send returns an empty list.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.GetTaskcList.FunctionNumber, timeout, 2, 0))
                {
                    // [出参结果集]包内包含的是所有的返回字段
                    try
                    {
                        //根据请求方式及XML配置文件可知，返回结果集为多行

                        while (!callerHelper.Unpacker.EOF)
                        {
                            // Each row supplies tran_task_id and thread_count through GetInt, and
                            // tran_task_name, tran_task_dllname and tran_task_classname through
                            // GetStr.
                            Tpub_tran_gettaskclistOut modelOut = new Tpub_tran_gettaskclistOut();

                            //任务ID
                            modelOut.TrantaskId = callerHelper.Unpacker.GetInt("tran_task_id"/*取出结果集当前行的变量名为tran_task_id变量值*/);

                            //任务名称
                            modelOut.TrantaskName = callerHelper.Unpacker.GetStr("tran_task_name"/*取出结果集当前行的变量名为tran_task_name变量值*/);

                            //任务配置dll文件路径
                            modelOut.TrantaskDllname = callerHelper.Unpacker.GetStr("tran_task_dllname"/*取出结果集当前行的变量名为tran_task_dllname变量值*/);

                            //任务配置类名称
                            modelOut.TrantaskClassname = callerHelper.Unpacker.GetStr("tran_task_classname"/*取出结果集当前行的变量名为tran_task_classname变量值*/);

                            //线程数量
                            modelOut.ThreadCount = callerHelper.Unpacker.GetInt("thread_count"/*取出结果集当前行的变量名为thread_count变量值*/);

                            // Added after all five reads succeed.
                            resultOut.Add(modelOut);//加入到结果集

                            // Moves to the next configuration row.
                            callerHelper.Unpacker.Next();//下一行数据

                        }	//end of loop for[处理返回的多行数据]

                    }
                    catch (Exception ex)
                    {
                        // Unlike the methods above, this one wraps read failures in a
                        // ServiceCallerException. The function number goes in as a constructor
                        // argument rather than in the message text, with 0 in both numeric slots
                        // and the original exception as the inner exception.
                        throw new ServiceCallerException(FunctionNumber.GetTaskcList.FunctionNumber, 0
                            , "请求失败,出错原因：" + ex.Message, ex, 0);
                    }

                }

            }
            finally
            {
                // Disposes the caller on every path.
                if (callerHelper != null) callerHelper.Dispose();
            }
            // Returns the configuration rows in reply order.
            return resultOut;
        }
        #endregion	// LSYW_Controller.pub_tran_gettaskclist end

        #region LSYW_Controller.ls_tran_addoperauth (ls_tran_addoperauth)
        ///<summary>
        ///添加操作员权限
        ///</summary>
        public static void ls_tran_addoperauth(Tls_tran_addoperauthIn paramIn)
        {
            // This static method returns nothing, so a caller sees only whether it completes or
            // throws.
            ServiceCaller callerHelper = null;

            try
            {
                // Fresh caller for the permission grant.
                callerHelper = new ServiceCaller();

                // Packs operator_code as 'S' with width 128, task_group_id as 'I', and
                // readonly_flag as 'C'.
                callerHelper.Packer.BeginPack();

                //操作员代码
                callerHelper.Packer.AddField("operator_code", (sbyte)'S'/*申请保存的字段类型*/, 128, paramIn.OperatorCode);
                //任务组code
                callerHelper.Packer.AddField("task_group_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TaskgroupId);
                //只读权限标志
                callerHelper.Packer.AddField("readonly_flag", (sbyte)'C'/*申请保存的字段类型*/, paramIn.ReadonlyFlag);
                // Closes the packet.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.AddOperAuth.SubSystemId != null ? FunctionNumber.AddOperAuth.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above uses AddOperAuth's override or sub_system_id. The branch
                // comes from company_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout.
                uint timeout = FunctionNumber.timeout;
                // Send's result only guards an empty block, so no reply rows are read.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.AddOperAuth.FunctionNumber, timeout, 2, 0))
                {
                }

            }
            catch (ServiceCallerException e)
            {
                // A ServiceCallerException is rethrown as is. This catch sits before the general
                // one, because C# matches the first catch clause whose type fits.
                throw e;
            }
            catch (Exception ex)
            {
                // Any other exception, from packing, Send or the constructor, becomes a
                // ServiceCallerException with AddOperAuth's function number, 0 in both numeric
                // slots, and the cause as the inner exception.
                ServiceCallerException exception = new ServiceCallerException(FunctionNumber.AddOperAuth.FunctionNumber, 0
                    , "请求失败,出错原因：" + ex.Message, ex, 0);
                // The wrapped exception leaves the method only after the finally below has run.
                throw exception;
            }
            finally
            {
                // Disposes the caller whether the call succeeded or either catch threw.
                if (callerHelper != null) callerHelper.Dispose();
            }
        }
        #endregion	// LSYW_Controller.ls_tran_addoperauth end

        #region LSYW_Controller.ls_tran_deloperauth (ls_tran_deloperauth)
        ///<summary>
        ///删除操作员权限
        ///</summary>
        public static void ls_tran_deloperauth(Tls_tran_deloperauthIn paramIn)
        {
            // Returns nothing. The outcome shows only through whether an exception is thrown.
            ServiceCaller callerHelper = null;

            try
            {
                // New caller for the permission removal.
                callerHelper = new ServiceCaller();

                // Packs operator_code as 'S' with width 128 and task_group_id as 'I'. These two
                // fields identify the permission to remove.
                callerHelper.Packer.BeginPack();

                //操作员代码
                callerHelper.Packer.AddField("operator_code", (sbyte)'S'/*申请保存的字段类型*/, 128, paramIn.OperatorCode);
                //任务组code
                callerHelper.Packer.AddField("task_group_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TaskgroupId);
                // Closes the packet.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.DelOperAuth.SubSystemId != null ? FunctionNumber.DelOperAuth.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above comes from DelOperAuth's override or the shared
                // sub_system_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout.
                uint timeout = FunctionNumber.timeout;
                // Send's result guards an empty block, so no reply is read.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.DelOperAuth.FunctionNumber, timeout, 2, 0))
                {
                }

            }
            catch (ServiceCallerException e)
            {
                // A ServiceCallerException passes through without being rewrapped.
                throw e;
            }
            catch (Exception ex)
            {
                // Other exceptions are wrapped with DelOperAuth's function number and 0 in both
                // numeric slots.
                ServiceCallerException exception = new ServiceCallerException(FunctionNumber.DelOperAuth.FunctionNumber, 0
                    , "请求失败,出错原因：" + ex.Message, ex, 0);
                // Thrown after the finally block has disposed the caller.
                throw exception;
            }
            finally
            {
                // Disposes the caller on all paths.
                if (callerHelper != null) callerHelper.Dispose();
            }
        }
        #endregion	// LSYW_Controller.ls_tran_deloperauth end

        #region LSYW_Controller.ls_tran_getoperaauthlist (ls_tran_getoperaauthlist)
        ///<summary>
        ///查询操作员权限
        ///</summary>
        public static List<Tls_tran_getoperaauthlistOut> ls_tran_getoperaauthlist(Tls_tran_getoperaauthlistIn paramIn)
        {
            // Holds one permission entry per reply row.
            List<Tls_tran_getoperaauthlistOut> resultOut = new List<Tls_tran_getoperaauthlistOut>();
            ServiceCaller callerHelper = null;

            try
            {
                // Fresh caller for the permission query.
                callerHelper = new ServiceCaller();

                // Packs operator_code as 'S' with width 128 and task_group_id as 'I'.
                callerHelper.Packer.BeginPack();

                //操作员代码
                callerHelper.Packer.AddField("operator_code", (sbyte)'S'/*申请保存的字段类型*/, 128, paramIn.OperatorCode);
                //任务组code
                callerHelper.Packer.AddField("task_group_id", (sbyte)'I'/*申请保存的字段类型*/, paramIn.TaskgroupId);
                // Closes the query packet.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.GetOperAuthList.SubSystemId != null ? FunctionNumber.GetOperAuthList.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above uses GetOperAuthList's override or sub_system_id. The branch
                // comes from company_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout.
                uint timeout = FunctionNumber.timeout;
                // A false send returns an empty list without an exception.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.GetOperAuthList.FunctionNumber, timeout, 2, 0))
                {
                    // [出参结果集]包内包含的是所有的返回字段
                    try
                    {
                        //根据请求方式及XML配置文件可知，返回结果集为多行

                        while (!callerHelper.Unpacker.EOF)
                        {
                            // Each row fills four fields: operator_code and task_group_name with
                            // GetStr, task_group_id with GetInt, and readonly_flag with GetChar.
                            Tls_tran_getoperaauthlistOut modelOut = new Tls_tran_getoperaauthlistOut();

                            //操作员代码
                            modelOut.OperatorCode = callerHelper.Unpacker.GetStr("operator_code"/*取出结果集当前行的变量名为operator_code变量值*/);

                            //任务组ID
                            modelOut.TaskgroupId = callerHelper.Unpacker.GetInt("task_group_id"/*取出结果集当前行的变量名为task_group_id变量值*/);

                            //只读权限标志
                            modelOut.ReadonlyFlag = callerHelper.Unpacker.GetChar("readonly_flag"/*取出结果集当前行的变量名为readonly_flag变量值*/);

                            //任务组名称
                            modelOut.TaskgroupName = callerHelper.Unpacker.GetStr("task_group_name"/*取出结果集当前行的变量名为task_group_name变量值*/);

                            // Added after all four reads.
                            resultOut.Add(modelOut);//加入到结果集

                            // Advances to the next permission row.
                            callerHelper.Unpacker.Next();//下一行数据

                        }	//end of loop for[处理返回的多行数据]

                    }
                    catch (Exception ex)
                    {
                        // Read failures become a ServiceCallerException here. The outer
                        // ServiceCallerException catch then rethrows it without change, so the
                        // error is wrapped only once. For example, a failed GetChar becomes one
                        // ServiceCallerException whose inner exception is that failure.
                        throw new ServiceCallerException(FunctionNumber.GetOperAuthList.FunctionNumber, 0
                            , "请求失败,出错原因：" + ex.Message, ex, 0);
                    }

                }

            }
            catch (ServiceCallerException e)
            {
                // Passes through both the exception from the inner catch and any
                // ServiceCallerException raised earlier.
                throw e;
            }
            catch (Exception ex)
            {
                // Errors from packing or sending that are not already ServiceCallerException are
                // wrapped with GetOperAuthList's function number.
                ServiceCallerException exception = new ServiceCallerException(FunctionNumber.GetOperAuthList.FunctionNumber, 0
                    , "请求失败,出错原因：" + ex.Message, ex, 0);
                // Thrown after the finally has run.
                throw exception;
            }

            finally
            {
                // Disposes the caller on every path.
                if (callerHelper != null) callerHelper.Dispose();
            }
            // Returns the permission rows, or an empty list.
            return resultOut;
        }
        #endregion	// LSYW_Controller.ls_tran_getoperaauthlist end

        #region LSYW_Controller.ls_tran_isoperasuperadmin (ls_tran_isoperasuperadmin)
        ///<summary>
        ///操作员是不是超级管理员
        ///</summary>
        public static void ls_tran_isoperasuperadmin(Tls_tran_isoperasuperadminIn paramIn)
        {
            // Returns nothing. The outcome is visible only as completion or an exception.
            ServiceCaller callerHelper = null;

            try
            {
                // New caller for the check.
                callerHelper = new ServiceCaller();

                // The single field is operator_code, packed as 'S' with width 128.
                callerHelper.Packer.BeginPack();

                //操作员代码
                callerHelper.Packer.AddField("operator_code", (sbyte)'S'/*申请保存的字段类型*/, 128, paramIn.OperatorCode);
                // Closes the one-field packet.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.IsOperSuperAdmin.SubSystemId != null ? FunctionNumber.IsOperSuperAdmin.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above uses IsOperSuperAdmin's override or sub_system_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout.
                uint timeout = FunctionNumber.timeout;
                // Send's result guards an empty block, and no reply fields are read.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.IsOperSuperAdmin.FunctionNumber, timeout, 2, 0))
                {
                }

            }
            catch (ServiceCallerException e)
            {
                // A ServiceCallerException is rethrown without being rewrapped.
                throw e;
            }
            catch (Exception ex)
            {
                // Other exceptions are wrapped with IsOperSuperAdmin's function number.
                ServiceCallerException exception = new ServiceCallerException(FunctionNumber.IsOperSuperAdmin.FunctionNumber, 0
                    , "请求失败,出错原因：" + ex.Message, ex, 0);
                // Raised once the finally below has disposed the caller.
                throw exception;
            }
            finally
            {
                // Disposes the caller on all paths.
                if (callerHelper != null) callerHelper.Dispose();
            }
        }
        #endregion	// LSYW_Controller.ls_tran_isoperasuperadmin end

        #region LSYW_Controller.ls_tran_passwdupdate (ls_tran_passwdupdate)
        ///<summary>
        ///修改操作员密码
        ///</summary>
        public static void ls_tran_passwdupdate(Tls_tran_PasswdUpdateIn paramIn)
        {
            // Returns nothing. Success is signalled only by the absence of an exception.
            ServiceCaller callerHelper = null;

            try
            {
                //使用柜台服务中间件发起服务
                callerHelper = new ServiceCaller();

                // All six fields are 'S' with width 128, including operator_no, which is packed as
                // 'I' in the other methods here. user_token and auth_id are the values that
                // pub_tran_login reads from its reply.
                callerHelper.Packer.BeginPack();

                //用户token
                callerHelper.Packer.AddField("user_token", (sbyte)'S'/*申请保存的字段类型*/, 128, paramIn.User_token);
                //认证id
                callerHelper.Packer.AddField("auth_id", (sbyte)'S'/*申请保存的字段类型*/, 128, paramIn.Auth_id);
                //操作员代码
                callerHelper.Packer.AddField("operator_code", (sbyte)'S'/*申请保存的字段类型*/, 128, paramIn.Operator_code);
                //操作员号
                callerHelper.Packer.AddField("operator_no", (sbyte)'S'/*申请保存的字段类型*/, 128, paramIn.Operator_no);
                //操作员密码
                callerHelper.Packer.AddField("operator_pwd", (sbyte)'S'/*申请保存的字段类型*/, 128, paramIn.Operator_pwd);
                //操作员新密码
                callerHelper.Packer.AddField("new_password", (sbyte)'S'/*申请保存的字段类型*/, 128, paramIn.New_password);

                // Closes the six-field packet before the send.
                callerHelper.Packer.EndPack();

                // 以上为拼[入参]------------------


                //------------------ 以下为发送与返回结果解析 （一般情况下下对于此部分无需作任何修改）


                // 发起功能调用
                int subSystemId = FunctionNumber.PasswdUpdate.SubSystemId != null ? FunctionNumber.PasswdUpdate.SubSystemId.Value : FunctionNumber.sub_system_id;
                // The subsystem above uses PasswdUpdate's override or the shared sub_system_id.
                // The branch comes from company_id.
                int branchNo = FunctionNumber.company_id;
                // Shared timeout.
                uint timeout = FunctionNumber.timeout;
                // Send's result guards an empty block, and no reply is read.
                if (callerHelper.Send(subSystemId, branchNo, FunctionNumber.PasswdUpdate.FunctionNumber, timeout, 2, 0))
                {
                }

            }
            catch (ServiceCallerException e)
            {
                // A ServiceCallerException passes through unchanged.
                throw e;
            }
            catch (Exception ex)
            {
                // Other exceptions are wrapped with PasswdUpdate's function number and 0 in both
                // numeric slots.
                ServiceCallerException exception = new ServiceCallerException(FunctionNumber.PasswdUpdate.FunctionNumber, 0
                    , "请求失败,出错原因：" + ex.Message, ex, 0);
                // Thrown after the caller has been disposed in the finally.
                throw exception;
            }
            finally
            {
                // Disposes the caller whether the request completed or threw.
                if (callerHelper != null) callerHelper.Dispose();
            }

        }
        #endregion	// LSYW_Controller.ls_tran_passwdupdate end

    }	//end of class
}	//end of namespace
