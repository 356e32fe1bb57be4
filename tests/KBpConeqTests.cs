/*
 * Tests KBpConeq against a ServidorKactus host that runs in the same process on a free loopback
 * port. xUnit builds a new instance for each test, so each test gets its own host and client, and
 * Dispose tears them down. Most tests log in first through Ingresar, because the server rejects
 * calls from a session with no user. Providers stored on the server live in a static dictionary
 * that outlives host restarts and earlier tests, so the tests that store providers each use a
 * different name.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.ServiceModel;
using KBpConeqBD;
using KBpConeqWCF;
using Xunit;

namespace KBpConeqBD.Tests
{
    public class KBpConeqTests : IDisposable
    {
        /// <summary>
        /// Kept so the reconnect tests can reopen the host on the same port after aborting it.
        /// </summary>
        string g_puerto;
        ServiceHost g_host;
        KBpConeq g_coneq = new KBpConeq();

        public KBpConeqTests()
        {
            // Binding to port 0 lets the OS choose a free port. The listener stops right away so
            // that ServiceHost can bind that same port.
            var vEscucha = new TcpListener(IPAddress.Loopback, 0);
            vEscucha.Start();
            g_puerto = ((IPEndPoint)vEscucha.LocalEndpoint).Port.ToString();
            vEscucha.Stop();
            g_host = ServidorKactus.AbrirHost(g_puerto);
            g_coneq.Set_Appserver("localhost", g_puerto);
        }

        public void Dispose()
        {
            g_coneq.Dispose();
            g_host.Abort();
        }

        /// <summary>
        /// Logs in as "usuario" with the given password and returns the server's code: 0 on
        /// success, 1 on rejection.
        /// </summary>
        int Ingresar(string pClave, out object pDatos, out string pError)
        {
            return g_coneq.ProgramLogin(new object[] { "usuario", pClave }, out pDatos, out pError);
        }

        /// <summary>
        /// Fails the test unless the login succeeds. Tests of methods that need a session call it
        /// first.
        /// </summary>
        void Ingresar()
        {
            object vDatos;
            string vError;
            Assert.Equal(0, Ingresar("clave", out vDatos, out vError));
        }

        [Fact]
        public void ProgramLogin_DevuelveLosDatosDelServidorOElErrorAlRechazar()
        {
            object vDatos;
            string vError;
            // An empty password fails the server's IsNullOrEmpty check, which gives code 1 and
            // this message.
            Assert.Equal(1, Ingresar("", out vDatos, out vError));
            Assert.Equal("Usuario o clave vacíos", vError);
            Assert.Equal(0, Ingresar("clave", out vDatos, out vError));
            // On success the server sends back only the user name.
            Assert.Equal(new object[] { "usuario" }, (object[])vDatos);
        }

        [Fact]
        public void Generic_DevuelveLoQueResponde()
        {
            Ingresar();
            object vDatos;
            // The stub echoes the array and returns its length, so two elements give 2 and the
            // same values back.
            Assert.Equal(2, g_coneq.Generic(new object[] { "a", 1 }, out vDatos));
            Assert.Equal(new object[] { "a", 1 }, (object[])vDatos);
        }

        [Fact]
        public void BuscarFechaServidor_DevuelveLaFechaDelServidor()
        {
            // There is no login here because the server's BuscarFechaServidor skips the session
            // check. Both clocks are on the same machine, and the one-minute window allows for the
            // call's delay.
            Assert.InRange(g_coneq.BuscarFechaServidor(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void ActualizarSalidas_LlegaAlServidor()
        {
            Ingresar();
            // The in-process server writes the program code to Console, so redirecting Console.Out
            // captures it. The finally block restores the console even if the call throws.
            var vSalida = new StringWriter();
            var vConsola = Console.Out;
            Console.SetOut(vSalida);
            try
            {
                g_coneq.ActualizarSalidas("PRG01");
            }
            finally
            {
                Console.SetOut(vConsola);
            }
            Assert.Contains("PRG01", vSalida.ToString());
        }

        [Fact]
        public void AsignaEmpresa_LaUsaBuscarPathProgramaArreglo()
        {
            Ingresar();
            g_coneq.AsignaEmpresa(new object[] { "EMP1" });
            object vPaths;
            g_coneq.BuscarPathProgramaArreglo(new object[] { "P1", "P2" }, "x=1", "A", "usuario", out vPaths);
            // Each path is company + "/" + program + " " + params, so EMP1 and P1 with x=1 give
            // "EMP1/P1 x=1". The stub does not use the user type or the user code.
            Assert.Equal(new object[] { "EMP1/P1 x=1", "EMP1/P2 x=1" }, (object[])vPaths);
        }

        [Fact]
        public void GenerarRMT_DevuelveElRetornoDelServidor()
        {
            Ingresar();
            // The stub returns the number of elements, here 3.
            Assert.Equal(3, g_coneq.GenerarRMT(new object[] { "a", "b", "c" }));
        }

        [Fact]
        public void EjecutarSQL_DevuelveDatosOElErrorDelServidor()
        {
            Ingresar();
            object vDatos;
            string vError;
            Assert.Equal(0, g_coneq.EjecutarSQL(new object[] { "select 1" }, out vDatos, out vError));
            Assert.Equal(new object[] { "select 1" }, (object[])vDatos);
            // An empty first element is rejected with code 1 and the server's message.
            Assert.Equal(1, g_coneq.EjecutarSQL(new object[] { "" }, out vDatos, out vError));
            Assert.Equal("La sentencia SQL está vacía", vError);
        }

        [Fact]
        public void AS_ApplyUpdates_GuardaLoQueLeenGetRecordsGetParamsYGetProviderNames()
        {
            Ingresar();
            int vErrores, vRegistros;
            object vDueno = null;
            object vParams = DBNull.Value;
            // The server returns null here, and the test expects it as DBNull.Value. The bytes are
            // stored under "Aplicado", and both GetRecords and GetParams read them back.
            Assert.Equal(DBNull.Value, g_coneq.AS_ApplyUpdates("Aplicado", new byte[] { 1, 2 }, 0, out vErrores, ref vDueno));
            Assert.Equal(new byte[] { 1, 2 }, g_coneq.AS_GetRecords("Aplicado", -1, out vRegistros, 0, null, ref vParams, ref vDueno));
            Assert.Equal(new byte[] { 1, 2 }, g_coneq.AS_GetParams("Aplicado", ref vDueno));
            // The names are joined with commas and can include names stored by earlier tests.
            Assert.Contains("Aplicado", ((string)g_coneq.AS_GetProviderNames()).Split(','));
        }

        [Fact]
        public void AS_Execute_GuardaElComando()
        {
            Ingresar();
            object vDueno = null;
            object vParams = null;
            g_coneq.AS_Execute("Ejecutado", "update t", ref vParams, ref vDueno);
            // AS_Execute stores the command text in the provider's slot, so GetParams reads the
            // text back.
            Assert.Equal("update t", g_coneq.AS_GetParams("Ejecutado", ref vDueno));
        }

        [Fact]
        public void AS_RowRequest_Y_AS_DataRequest_DevuelvenLoQueResponde()
        {
            Ingresar();
            object vDueno = null;
            Assert.Equal("fila", g_coneq.AS_RowRequest("P", "fila", 0, ref vDueno));
            Assert.Equal("dato", g_coneq.AS_DataRequest("P", new object[] { "dato" }));
            // The server returns Data[0]. When DBNull.Value is passed, the result is expected to
            // be an empty string.
            Assert.Equal("", g_coneq.AS_DataRequest("P", DBNull.Value));
        }

        [Fact]
        public void Dispose_CierraLaConexion()
        {
            Ingresar();
            // After Dispose, even a call that needs no session is expected to throw COMException.
            g_coneq.Dispose();
            Assert.Throws<COMException>(() => g_coneq.BuscarFechaServidor());
        }

        [Fact]
        public void FallaDelServidor_LlegaComoCOMExceptionConSuTexto()
        {
            Ingresar();
            int vRegistros;
            object vDueno = null;
            object vParams = null;
            // For an unknown name, Proveedor throws a FaultException. The client is expected to
            // raise it as a COMException that keeps the server's text.
            var vError = Assert.Throws<COMException>(() => g_coneq.AS_GetRecords("Ninguno", -1, out vRegistros, 0, "", ref vParams, ref vDueno));
            Assert.Contains("No existe el proveedor Ninguno", vError.Message);
        }

        [Fact]
        public void ConexionPerdida_AS_GetRecordsIngresaDeNuevoYGenericNo()
        {
            Ingresar();
            object vDueno = null;
            object vParams = "";
            int vErrores, vRegistros;
            // This goes into the static dictionary, so the data survives the host restart below.
            g_coneq.AS_ApplyUpdates("Reconectado", "datos", 0, out vErrores, ref vDueno);
            g_host.Abort();
            // The reopened host starts a new session with no user. AS_GetRecords is expected to
            // log in again and return the saved "datos".
            g_host = ServidorKactus.AbrirHost(g_puerto);
            Assert.Equal("datos", g_coneq.AS_GetRecords("Reconectado", -1, out vRegistros, 0, "", ref vParams, ref vDueno));
            g_host.Abort();
            g_host = ServidorKactus.AbrirHost(g_puerto);
            object vDatos;
            // After the second restart, Generic is expected to fail instead of logging in again.
            var vError = Assert.Throws<COMException>(() => g_coneq.Generic(new object[] { "a" }, out vDatos));
            Assert.Contains("El tiempo de inactividad ha sido superado", vError.Message);
        }

        [Fact]
        public void ConexionPerdida_ProgramLoginDevuelveUnoConElError()
        {
            Ingresar();
            // The host stays down, so the login cannot connect. ProgramLogin is expected to report
            // the timeout as code 1 with its message rather than throw.
            g_host.Abort();
            object vDatos;
            string vError;
            Assert.Equal(1, Ingresar("clave", out vDatos, out vError));
            Assert.Equal("The operation has timed out.", vError);
        }
    }
}
