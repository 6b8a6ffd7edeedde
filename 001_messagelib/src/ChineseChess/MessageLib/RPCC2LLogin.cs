/*
 * Client-side proxy for a login service. Each *_async method sends a numbered operation through
 * the base class's __async. The private __*_response or __*_exception callback registered for that
 * number in the constructor unpacks the result and forwards it to a public delegate field that the
 * caller assigns. The number given to __async must equal the slot used in insert, because replies
 * are looked up by that number. Assign a delegate before its reply arrives; if the field is still
 * null at that point, the result is only traced.
 */
namespace idlrpc
{
    public class RPCC2LLogin: rpc.RpcObject
    {
        public const string __identity = "C2LLogin";

        public RPCC2LLogin()
        {
            // identity and netNumber are copied into every outgoing call by __async, so they must
            // be set before any *_async method runs.
            identity    = __identity;
            netNumber   = rpc.NetInfo.NET_NUMBER_toStruct(1, 21);

            // Slot 0 has no response, remote or exception handler, so the base class's null checks
            // drop any reply or error for pulse.
            insert(0, new rpc.OperInfo(null,
                null
                , null
                ));
            // OperInfo takes a response, a remote and an exception handler; remote is null here,
            // so an incoming call on these slots gets 4 from __dispatch. Slots run 0 to 6 without
            // gaps, because the base class bounds operation numbers by the dictionary's Count.
            insert(1, new rpc.OperInfo(new rpc.ResponseHandler(__verifyLogin_response),
                null
                , new rpc.ExceptionHandler(__verifyLogin_exception)
                ));

            insert(2, new rpc.OperInfo(new rpc.ResponseHandler(__getCharactorList_response),
                null
                , new rpc.ExceptionHandler(__getCharactorList_exception)
                ));

            insert(3, new rpc.OperInfo(new rpc.ResponseHandler(__createCharactor_response),
                null
                , new rpc.ExceptionHandler(__createCharactor_exception)
                ));

            insert(4, new rpc.OperInfo(new rpc.ResponseHandler(__requestLoginGame_response),
                null
                , new rpc.ExceptionHandler(__requestLoginGame_exception)
                ));

            insert(5, new rpc.OperInfo(new rpc.ResponseHandler(__randomName_response),
                null
                , new rpc.ExceptionHandler(__randomName_exception)
                ));

            insert(6, new rpc.OperInfo(new rpc.ResponseHandler(__getCharactorListEx_response),
                null
                , new rpc.ExceptionHandler(__getCharactorListEx_exception)
                ));
        }

        /// <summary>
        /// Each operation pairs a response delegate, typed to its reply message, with an exception
        /// delegate that gets the integer error code unchanged.
        /// </summary>
        public delegate void verifyLogin_responseHandler(msg.LoginFirstR msg);
        public delegate void verifyLogin_exceptionHandler(int error);

        public delegate void getCharactorList_responseHandler(msg.CharactorList msg);
        public delegate void getCharactorList_exceptionHandler(int error);

        /// <summary>
        /// createCharactor replies with a CharactorList, the same message type as both list
        /// queries.
        /// </summary>
        public delegate void createCharactor_responseHandler(msg.CharactorList msg);
        public delegate void createCharactor_exceptionHandler(int error);

        public delegate void requestLoginGame_responseHandler(msg.LoginSecondR msg);
        public delegate void requestLoginGame_exceptionHandler(int error);

        public delegate void randomName_responseHandler(msg.MyString msg);
        public delegate void randomName_exceptionHandler(int error);

        public delegate void getCharactorListEx_responseHandler(msg.CharactorList msg);
        public delegate void getCharactorListEx_exceptionHandler(int error);

        /// <summary>
        /// These are plain delegate fields: = replaces an earlier handler and += chains several.
        /// They stay set, so one assignment serves every later reply.
        /// </summary>
        public verifyLogin_responseHandler verifyLogin_response;
        public getCharactorList_responseHandler getCharactorList_response;
        public createCharactor_responseHandler createCharactor_response;
        public requestLoginGame_responseHandler requestLoginGame_response;
        public randomName_responseHandler randomName_response;
        public getCharactorListEx_responseHandler getCharactorListEx_response;

        public verifyLogin_exceptionHandler verifyLogin_exception;
        public getCharactorList_exceptionHandler getCharactorList_exception;
        public createCharactor_exceptionHandler createCharactor_exception;
        public requestLoginGame_exceptionHandler requestLoginGame_exception;
        public randomName_exceptionHandler randomName_exception;
        public getCharactorListEx_exceptionHandler getCharactorListEx_exception;

        /// <summary>
        /// Unlike every other call here, pulse sends a null message and a null backobj, so no
        /// callback object goes with it.
        /// </summary>
        public void pulse_async(
            int time_out = 10)
        {
            __async(0, null, null, time_out);
        }

        public void verifyLogin_async(msg.LoginFirst msg, 
            int time_out = 10)
        {
            // time_out is passed unchanged to Operator.invokeAsync, which decides how it is
            // applied.
            __async(1, msg, this, time_out);
        }

        public void getCharactorList_async(
            int time_out = 10)
        {
            // getCharactorList has no request message, so null is sent as the payload while this
            // is still given as backobj.
            __async(2, null, this, time_out);
        }

        public void createCharactor_async(msg.CreateCharactor msg, 
            int time_out = 10)
        {
            __async(3, msg, this, time_out);
        }

        public void requestLoginGame_async(msg.LoginSecond msg, 
            int time_out = 10)
        {
            __async(4, msg, this, time_out);
        }

        public void randomName_async(msg.Int msg, 
            int time_out = 10)
        {
            __async(5, msg, this, time_out);
        }

        /// <summary>
        /// getCharactorListEx shares its reply type with getCharactorList but sends a msg.Int
        /// argument.
        /// </summary>
        public void getCharactorListEx_async(msg.Int msg, 
            int time_out = 10)
        {
            __async(6, msg, this, time_out);
        }

        /// <summary>
        /// Reply path for slot 1: parse the buffer as LoginFirstR by protocol name, report it to
        /// ObjectMgr.response, then call the user delegate.
        /// </summary>
        private void __verifyLogin_response(rpc.ByteArray buf)
        {
            // The name string must match the registered protocol name; if parseFromArray returns a
            // different message type, the cast throws InvalidCastException.
            msg.LoginFirstR msg = (msg.LoginFirstR)rpc.Protocol.parseFromArray("LoginFirstR", buf);
            // This runs before the null check, so ObjectMgr.response sees every parsed reply even
            // when no delegate is assigned.
            rpc.ObjectMgr.response(msg);

            if (verifyLogin_response != null)
            {
                verifyLogin_response(msg);
            }
            else
            {
                // Without a delegate the reply is only traced, and assigning one afterwards does
                // not replay it.
                rpc.ObjectMgr.trace("function verifyLogin must override!");
            }
        }
        private void __verifyLogin_exception(int err)
        {
            if (verifyLogin_exception != null)
            {
                verifyLogin_exception((int)err);
            }
            else
            {
                // The trace text matches the response path's, so the log cannot tell a missing
                // response handler from a missing exception handler.
                rpc.ObjectMgr.trace("function verifyLogin must override!");
            }
        }

        private void __getCharactorList_response(rpc.ByteArray buf)
        {
            // Slot 2's reply is parsed as CharactorList, the same type slots 3 and 6 use.
            msg.CharactorList msg = (msg.CharactorList)rpc.Protocol.parseFromArray("CharactorList", buf);
            rpc.ObjectMgr.response(msg);

            if (getCharactorList_response != null)
            {
                getCharactorList_response(msg);
            }
            else
            {
                rpc.ObjectMgr.trace("function getCharactorList must override!");
            }
        }
        private void __getCharactorList_exception(int err)
        {
            if (getCharactorList_exception != null)
            {
                getCharactorList_exception((int)err);
            }
            else
            {
                rpc.ObjectMgr.trace("function getCharactorList must override!");
            }
        }

        private void __createCharactor_response(rpc.ByteArray buf)
        {
            // createCharactor's reply is parsed with the same protocol name as the list queries.
            msg.CharactorList msg = (msg.CharactorList)rpc.Protocol.parseFromArray("CharactorList", buf);
            rpc.ObjectMgr.response(msg);

            if (createCharactor_response != null)
            {
                createCharactor_response(msg);
            }
            else
            {
                rpc.ObjectMgr.trace("function createCharactor must override!");
            }
        }
        private void __createCharactor_exception(int err)
        {
            if (createCharactor_exception != null)
            {
                createCharactor_exception((int)err);
            }
            else
            {
                rpc.ObjectMgr.trace("function createCharactor must override!");
            }
        }

        private void __requestLoginGame_response(rpc.ByteArray buf)
        {
            // Slot 4 answers requestLoginGame with a LoginSecondR, parsed the same way as the
            // other replies.
            msg.LoginSecondR msg = (msg.LoginSecondR)rpc.Protocol.parseFromArray("LoginSecondR", buf);
            rpc.ObjectMgr.response(msg);

            if (requestLoginGame_response != null)
            {
                requestLoginGame_response(msg);
            }
            else
            {
                rpc.ObjectMgr.trace("function requestLoginGame must override!");
            }
        }
        private void __requestLoginGame_exception(int err)
        {
            if (requestLoginGame_exception != null)
            {
                requestLoginGame_exception((int)err);
            }
            else
            {
                rpc.ObjectMgr.trace("function requestLoginGame must override!");
            }
        }

        private void __randomName_response(rpc.ByteArray buf)
        {
            // The request sent a msg.Int, but the reply is parsed as MyString.
            msg.MyString msg = (msg.MyString)rpc.Protocol.parseFromArray("MyString", buf);
            rpc.ObjectMgr.response(msg);

            if (randomName_response != null)
            {
                randomName_response(msg);
            }
            else
            {
                rpc.ObjectMgr.trace("function randomName must override!");
            }
        }
        private void __randomName_exception(int err)
        {
            if (randomName_exception != null)
            {
                randomName_exception((int)err);
            }
            else
            {
                rpc.ObjectMgr.trace("function randomName must override!");
            }
        }

        private void __getCharactorListEx_response(rpc.ByteArray buf)
        {
            // getCharactorListEx uses its own delegate pair, so its handler stays separate from
            // getCharactorList's even though both parse a CharactorList.
            msg.CharactorList msg = (msg.CharactorList)rpc.Protocol.parseFromArray("CharactorList", buf);
            rpc.ObjectMgr.response(msg);

            if (getCharactorListEx_response != null)
            {
                getCharactorListEx_response(msg);
            }
            else
            {
                rpc.ObjectMgr.trace("function getCharactorListEx must override!");
            }
        }
        private void __getCharactorListEx_exception(int err)
        {
            if (getCharactorListEx_exception != null)
            {
                getCharactorListEx_exception((int)err);
            }
            else
            {
                rpc.ObjectMgr.trace("function getCharactorListEx must override!");
            }
        }

    }
}
