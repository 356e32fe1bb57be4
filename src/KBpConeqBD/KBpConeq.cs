/*
 * Exposes a COM class that forwards each call to a sessionful WCF service channel. On the way in
 * it turns COM variant arguments into object arrays, and on the way out it turns service errors
 * into COMException. Set_Appserver must run first to build the channel, and ProgramLogin records
 * its input so InicializaServer can rebuild the channel and log in again with the same server,
 * port and data. Some operations answer a dropped connection or timeout by reconnecting once and
 * repeating the call; the others report the failure as a COMException built from
 * MensajeInactividad. Dispose closes or aborts the channel.
 */
using System;
using System.ServiceModel;
using System.Runtime.InteropServices;
using KactusDiscovery;


namespace KBpConeqBD
{
	/// <summary>
	/// The fixed GUID and ProgId are how COM clients find this class, and AutoDual publishes its
	/// public members to both early- and late-bound callers, so changing the GUID, ProgId or public
	/// member list alters what registered clients depend on.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("8948D6A2-76FC-49F4-806E-44123C3A1CCC")]
	[ProgId("KBpConeqBD.KBpConeq")]
	
	public class KBpConeq : IKBpConeq, Midas.IAppServer, IDisposable
	{
        /// <summary>
        /// Channel to the service. It stays null until Set_Appserver runs, so a forwarding call
        /// made before that raises a NullReferenceException inside its try block, which the general
        /// catch turns into a COMException.
        /// </summary>
        ServiceReference.IKBpConeqWCF com;
        /// <summary>
        /// Text appended to the exception type name when a connection problem or timeout is
        /// reported to the caller rather than retried.
        /// </summary>
        private string MensajeInactividad = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";
        /// <summary>
        /// Login input saved by ProgramLogin; InicializaServer replays it to log in again after
        /// reconnecting.
        /// </summary>
        object g_data_in;
        /// <summary>
        /// Receive the login output and error text when InicializaServer logs in again; g_Txterror
        /// becomes the COMException message if that login returns 1.
        /// </summary>
        object g_data_out;
        string g_Txterror;
        /// <summary>
        /// Server and port saved by Set_Appserver so InicializaServer can rebuild the channel to
        /// the same endpoint.
        /// </summary>
        string g_servidor;
        string g_puerto;

        #region AppServerImplementation
        /// <summary>
        /// Forwards the update and replaces a null result with DBNull.Value, so the caller gets a
        /// value rather than null. A dropped connection or timeout leads to one reconnect and login
        /// through InicializaServer, followed by the same call again. An exception from that
        /// repeated call leaves the method as it is, because sibling catch clauses do not handle
        /// exceptions thrown inside a catch block.
        /// </summary>
        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            object resul;
            try
            {
                resul = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (resul == null)
                    resul = System.DBNull.Value;
                return resul;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                // FaultException derives from CommunicationException, so this clause has to stay
                // ahead of the next one; otherwise a fault reported by the service would trigger a
                // reconnect instead of reaching the caller as its message.
                object cadena;
                cadena = ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
            catch (System.ServiceModel.CommunicationException)
            {
                // Reconnecting needs the server, port and login input saved by earlier
                // Set_Appserver and ProgramLogin calls.
                InicializaServer();
                resul = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (resul == null)
                    resul = System.DBNull.Value;
                return resul;
            }
            catch (System.TimeoutException)
            {
                InicializaServer();
                resul = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                if (resul == null)
                    resul = System.DBNull.Value;
                return resul;
            }
            catch (System.Exception ex)
            {
                object cadena;
                // The exception type's full name is placed directly before the message with no
                // separator, so an invalid cast reads as System.InvalidCastException immediately
                // followed by its message text.
                cadena = ex.GetType().FullName + ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
        }

        /// <summary>
        /// Normalizes the arguments before forwarding: a null CommandText becomes an empty string,
        /// and Params always reaches the service as an object array. DBNull becomes "" and is then
        /// wrapped, so it is sent as {""}; any other non-array value, such as 5, is sent as {5},
        /// while an array is sent as is. Connection problems and timeouts reconnect and repeat the
        /// call once, as in AS_ApplyUpdates.
        /// </summary>
        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData)
        {
            if (CommandText == null)
                CommandText = "";
            if (Params is System.DBNull)
                Params = "";
            object[] vParams;
            if (Params is object[] && !(Params is System.DBNull))
                vParams = (object[])Params;
            else
            {
                vParams = new object[1];
                vParams[0] = Params;
            }

            try
            {
                var resul = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref vParams, ref OwnerData);
                // The service can update vParams by reference, but the caller's Params is set to
                // an empty string rather than to that array.
                Params = "";
                return resul;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                object cadena;
                cadena = ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
            catch (System.ServiceModel.CommunicationException)
            {
                InicializaServer();
                var resul = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref vParams, ref OwnerData);
                Params = "";
                return resul;
            }
            catch (System.TimeoutException)
            {
                InicializaServer();
                var resul = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref vParams, ref OwnerData);
                Params = "";
                return resul;
            }
            catch (System.Exception ex)
            {
                object cadena;
                cadena = ex.GetType().FullName + ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
        }

        /// <summary>
        /// Sends Data as an object array. DBNull becomes {""}, and anything else is cast directly,
        /// so a non-array value throws InvalidCastException before the try block and reaches the
        /// caller without being wrapped. A null Data is not DBNull and casts to a null array. A
        /// dropped connection reconnects and repeats the call once; a timeout is reported with
        /// MensajeInactividad instead of being retried.
        /// </summary>
        public object AS_DataRequest(string ProviderName, object Data)
        {
            object[] vData;

            if (!(Data is System.DBNull))
                vData = (object[])Data;
            else
            {
                vData = new object[1];
                vData[0] = "";
            }
            try
            {
                return com.AS_DataRequest(ProviderName, vData);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                object cadena;
                cadena = ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
            catch (System.ServiceModel.CommunicationException)
            {
                this.InicializaServer();
                return com.AS_DataRequest(ProviderName, vData);
            }
            catch (System.TimeoutException timeProblem)
            {
                // The type name and MensajeInactividad are joined with no space between them.
                throw new System.Runtime.InteropServices.COMException(timeProblem.GetType().FullName + MensajeInactividad);
            }
            catch (System.Exception ex)
            {
                object cadena;
                cadena = ex.GetType().FullName + ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
        }

        /// <summary>
        /// Takes no arguments, so no conversion is needed. A dropped connection reconnects and
        /// repeats the call once, while a timeout is reported at once with MensajeInactividad.
        /// </summary>
        public object AS_GetProviderNames()
        {
            try
            {
                return com.AS_GetProviderNames();
            }
            catch (System.ServiceModel.FaultException ex)
            {
                object cadena;
                cadena = ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
            catch (System.ServiceModel.CommunicationException)
            {
                this.InicializaServer();
                return com.AS_GetProviderNames();
            }
            catch (System.TimeoutException timeProblem)
            {
                throw new System.Runtime.InteropServices.COMException(timeProblem.GetType().FullName + MensajeInactividad);
            }
            catch (System.Exception ex)
            {
                object cadena;
                cadena = ex.GetType().FullName + ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
        }

        /// <summary>
        /// OwnerData is passed by reference, so values the service writes back reach the caller.
        /// Connection problems and timeouts are handled as in AS_GetProviderNames.
        /// </summary>
        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            try
            {
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                object cadena;
                cadena = ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
            catch (System.ServiceModel.CommunicationException)
            {
                this.InicializaServer();
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (System.TimeoutException timeProblem)
            {
                throw new System.Runtime.InteropServices.COMException(timeProblem.GetType().FullName + MensajeInactividad);
            }
            catch (System.Exception ex)
            {
                object cadena;
                cadena = ex.GetType().FullName + ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
        }

        /// <summary>
        /// Row goes to the service without conversion, unlike Data in AS_DataRequest. Connection
        /// problems reconnect and repeat once; timeouts are reported without retrying.
        /// </summary>
        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            try
            {
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                object cadena;
                cadena = ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
            catch (System.ServiceModel.CommunicationException)
            {
                this.InicializaServer();
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (System.TimeoutException timeProblem)
            {
                throw new System.Runtime.InteropServices.COMException(timeProblem.GetType().FullName + MensajeInactividad);
            }
            catch (System.Exception ex)
            {
                object cadena;
                cadena = ex.GetType().FullName + ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
        }

        /// <summary>
        /// Unlike the other AS_ methods, no failure here reconnects. A dropped connection surfaces
        /// as a COMException carrying only the communication error's message, and a timeout uses
        /// MensajeInactividad.
        /// </summary>
        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            try
            {
                com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                object cadena;
                cadena = ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
            catch (System.ServiceModel.CommunicationException commProblem)
            {
                throw new System.Runtime.InteropServices.COMException(commProblem.Message);
            }
            catch (System.TimeoutException timeProblem)
            {
                throw new System.Runtime.InteropServices.COMException(timeProblem.GetType().FullName + MensajeInactividad);
            }
            catch (System.Exception ex)
            {
                object cadena;
                cadena = ex.GetType().FullName + ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
        }
        #endregion AppServerImplementation

        /// <summary>
        /// COM activation creates the object through this public parameterless constructor; nothing
        /// is connected until Set_Appserver is called.
        /// </summary>
        public KBpConeq()
        {
        }

        /// <summary>
        /// Rebuilds the channel to the saved server and port, then logs in again with the saved
        /// login input, so it relies on Set_Appserver and ProgramLogin having run before. A login
        /// result of 1 is thrown with the login error text, so a caller's repeated call never runs
        /// after a failed login. ProgramLogin also returns 1 on its own connection errors and
        /// timeouts, so a server that is still unreachable ends here as a COMException.
        /// </summary>
        private void InicializaServer()
        {
            this.Set_Appserver(g_servidor, g_puerto);
            if (ProgramLogin(g_data_in, out g_data_out, out g_Txterror) == 1)
                throw new System.Runtime.InteropServices.COMException(g_Txterror);

        }
        #region WCFClientMethod
        public void Set_Appserver(string pStServidor, string pStPuerto)
        {
            g_servidor = pStServidor;
            g_puerto = pStPuerto;
            // The new channel replaces com for every later call, including the repeated calls made
            // after InicializaServer.
            com = new ServiceWrapper<ServiceReference.IKBpConeqWCF>(pStServidor, pStPuerto).Channel;
        }
        private void OnChannelFaulted(object sender, EventArgs e)
        {
        }
        #endregion WCFClientMethod

        #region IKBpConeqImplementation
        /// <summary>
        /// Saves the raw input in g_data_in before casting it, so InicializaServer replays exactly
        /// what was last passed in. The service's return code is passed back unchanged. Connection
        /// problems and timeouts are reported through the return value instead of an exception: the
        /// method returns 1, with p_txtError holding the exception message. Service faults and
        /// other errors are thrown as COMException with the message only.
        /// </summary>
        public int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError)
        {
            try
            {
                g_data_in = p_data_in;
                object[] vp_data_in = (object[])p_data_in;
                object[] vp_data_out;
                int nRetorno = com.ProgramLogin(vp_data_in, out vp_data_out, out p_txtError);
                p_data_out = vp_data_out;
                return nRetorno;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                object cadena;
                cadena = ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
            catch (System.ServiceModel.CommunicationException commProblem)
            {
                // p_data_out gets the integer 0 rather than an array, so the return code has to be
                // checked before the output is read.
                p_data_out = 0;
                p_txtError = commProblem.Message;
                return 1;
            }
            catch (System.TimeoutException timeProblem)
            {
                p_data_out = 0;
                p_txtError = timeProblem.Message;
                return 1;
            }
            catch (System.Exception ex)
            {
                object cadena;
                cadena = ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
        }

        /// <summary>
        /// Converts DBNull input to {""} and casts any other input to object[]. That cast happens
        /// before the try block, so a non-array value escapes as an InvalidCastException. The
        /// service's code and output array are returned as they come. Connection problems and
        /// timeouts are not retried here; both are reported with the exception type name followed
        /// by MensajeInactividad.
        /// </summary>
        public int Generic(Object pDataIN, out Object pDataOUT)
        {
            object[] vpDataIN;

            if (pDataIN is System.DBNull)
            {
                vpDataIN = new object[1];
                vpDataIN[0] = "";
            }
            else
                vpDataIN = (object[])pDataIN;
            try
            {
                object[] vpDataOUT;
                int nRetorno = com.Generic(vpDataIN, out vpDataOUT);
                pDataOUT = vpDataOUT;
                return nRetorno;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                string cadena;
                cadena = ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
            catch (System.ServiceModel.CommunicationException commProblem)
            {
                throw new System.Runtime.InteropServices.COMException(commProblem.GetType().FullName + MensajeInactividad);
            }
            catch (System.TimeoutException timeProblem)
            {
                throw new System.Runtime.InteropServices.COMException(timeProblem.GetType().FullName + MensajeInactividad);
            }
            catch (System.Exception ex)
            {
                object cadena;
                cadena = ex.GetType().FullName + ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
        }

        /// <summary>
        /// Returns the service's DateTime as is. Messages here separate the exception type name
        /// from the text with two spaces, and no failure is retried.
        /// </summary>
        public System.DateTime BuscarFechaServidor()
        {
            try
            {
                return com.BuscarFechaServidor();
            }
            catch (System.ServiceModel.FaultException ex)
            {
                string cadena;
                cadena = ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
            catch (System.ServiceModel.CommunicationException commProblem)
            {
                throw new System.Runtime.InteropServices.COMException(commProblem.GetType().FullName + "  " + MensajeInactividad);
            }
            catch (System.TimeoutException timeProblem)
            {
                throw new System.Runtime.InteropServices.COMException(timeProblem.GetType().FullName + "  " + MensajeInactividad);
            }
            catch (System.Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Forwards the program code with no conversion and no return value. Every failure,
        /// including a dropped connection, reaches the caller as a COMException, and nothing is
        /// retried.
        /// </summary>
        public void ActualizarSalidas(string pStCodProg)
        {
            try
            {
                com.ActualizarSalidas(pStCodProg);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.Message);
            }
            catch (System.ServiceModel.CommunicationException commProblem)
            {
                throw new System.Runtime.InteropServices.COMException(commProblem.GetType().FullName + "  " + MensajeInactividad);
            }
            catch (System.TimeoutException timeProblem)
            {
                throw new System.Runtime.InteropServices.COMException(timeProblem.GetType().FullName + "  " + MensajeInactividad);
            }
            catch (System.Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Casts pArrPrograma to object[] inside the try block, so a wrong type is reported as a
        /// COMException naming InvalidCastException. The three strings go to the service unchanged,
        /// and its output array comes back through pDataOUT.
        /// </summary>
        public void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT)
        {
            try
            {
                object[] vpArrPrograma = (object[])pArrPrograma;
                object[] vpDataOUT;
                com.BuscarPathProgramaArreglo(vpArrPrograma, pStParams, pStTipUsua, pStCodUsua, out vpDataOUT);
                pDataOUT = vpDataOUT;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                string cadena;
                cadena = ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
            catch (System.ServiceModel.CommunicationException commProblem)
            {
                throw new System.Runtime.InteropServices.COMException(commProblem.GetType().FullName + "  " + MensajeInactividad);
            }
            catch (System.TimeoutException timeProblem)
            {
                throw new System.Runtime.InteropServices.COMException(timeProblem.GetType().FullName + "  " + MensajeInactividad);
            }
            catch (System.Exception ex)
            {
                Object cadena;
                cadena = ex.GetType().FullName + "  " + ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
        }

        /// <summary>
        /// Returns the service's integer result unchanged. The input cast and every failure are
        /// handled as in BuscarPathProgramaArreglo, with no retry.
        /// </summary>
        public int GenerarRMT(object pDataIN)
        {
            try
            {
                object[] vpDataIN = (object[])pDataIN;
                int nRetorno = com.GenerarRMT(vpDataIN);
                return nRetorno;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                object cadena;
                cadena = ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
            catch (System.ServiceModel.CommunicationException commProblem)
            {
                throw new System.Runtime.InteropServices.COMException(commProblem.GetType().FullName + "  " + MensajeInactividad);
            }
            catch (System.TimeoutException timeProblem)
            {
                throw new System.Runtime.InteropServices.COMException(timeProblem.GetType().FullName + "  " + MensajeInactividad);
            }
            catch (System.Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }
        }

        /// <summary>
        /// Sends the input array and returns nothing. A failure is not retried, and every exception
        /// raised in the try block surfaces as a COMException.
        /// </summary>
        public void AsignaEmpresa(object pDataIN)
        {
            try
            {
                object[] vpDataIN = (object[])pDataIN;
                com.AsignaEmpresa(vpDataIN);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                object cadena;
                cadena = ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
            catch (System.ServiceModel.CommunicationException commProblem)
            {
                throw new System.Runtime.InteropServices.COMException(commProblem.GetType().FullName + "  " + MensajeInactividad);
            }
            catch (System.TimeoutException timeProblem)
            {
                throw new System.Runtime.InteropServices.COMException(timeProblem.GetType().FullName + "  " + MensajeInactividad);
            }
            catch (System.Exception ex)
            {
                throw new System.Runtime.InteropServices.COMException(ex.GetType().FullName + "  " + ex.Message);
            }

        }

        /// <summary>
        /// Returns the service's code and passes its output array and error text back. On a
        /// connection problem or timeout it reconnects and logs in again through InicializaServer,
        /// then casts the input and runs the request once more. An exception from that second
        /// attempt, including the COMException from a failed login, is not passed through the
        /// clauses below.
        /// </summary>
        public int EjecutarSQL(object pDataIN, out object pDataOUT, out String pStError)
        {
            try
            {
                object[] vpDataIN = (object[])pDataIN;
                object[] vpDataOUT;
                int nRetorno = com.EjecutarSQL(vpDataIN, out vpDataOUT, out pStError);
                pDataOUT = vpDataOUT;
                return nRetorno;
            }
            catch (System.ServiceModel.FaultException ex)
            {
                object cadena;
                cadena = ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
            catch (System.ServiceModel.CommunicationException)
            {
                InicializaServer();
                // The input is cast again because vpDataIN from the try block is out of scope in
                // this clause.
                object[] vpDataIN = (object[])pDataIN;
                object[] vpDataOUT;
                int nRetorno = com.EjecutarSQL(vpDataIN, out vpDataOUT, out pStError);
                pDataOUT = vpDataOUT;
                return nRetorno;
            }
            catch (System.TimeoutException)
            {
                InicializaServer();
                object[] vpDataIN = (object[])pDataIN;
                object[] vpDataOUT;
                int nRetorno = com.EjecutarSQL(vpDataIN, out vpDataOUT, out pStError);
                pDataOUT = vpDataOUT;
                return nRetorno;
            }
            catch (System.Exception ex)
            {
                object cadena;
                cadena = ex.GetType().FullName + "  " + ex.Message;
                throw new System.Runtime.InteropServices.COMException(Convert.ToString(cadena));
            }
        }

        #endregion IKBpConeqImplementation

        /// <summary>
        /// Does nothing if Set_Appserver never ran. A faulted WCF channel throws when closed, so it
        /// is aborted instead; otherwise Close ends the session normally.
        /// </summary>
        public void Dispose()
        {
            if (com != null)
            {
                if (((System.ServiceModel.IClientChannel)com).State == System.ServiceModel.CommunicationState.Faulted)
                {
                    ((System.ServiceModel.IClientChannel)com).Abort();
                }
                else
                {
                    ((System.ServiceModel.IClientChannel)com).Close();
                }

            }
        }

    }
}
