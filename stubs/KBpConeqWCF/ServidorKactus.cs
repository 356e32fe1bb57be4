// Stand-in for the Kactus application server: a plain WCF service that answers KBpConeq's calls from what they carry, with no database behind it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using KBpConeqBD.ServiceReference;

namespace KBpConeqWCF
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, IncludeExceptionDetailInFaults = true)]
    public class ServidorKactus : IKBpConeqWCF
    {
        static readonly Dictionary<string, object> g_proveedores = new Dictionary<string, object>();
        string g_usuario;
        string g_empresa;

        public static ServiceHost AbrirHost(string pStPuerto)
        {
            var vHost = new ServiceHost(typeof(ServidorKactus));
            vHost.AddServiceEndpoint(typeof(IKBpConeqWCF), new NetTcpBinding(SecurityMode.None), "net.tcp://localhost:" + pStPuerto + "/IKBpConeqWCF");
            vHost.Open();
            return vHost;
        }

        public static void Main(string[] args)
        {
            AbrirHost(args[0]);
            Console.WriteLine("Servidor Kactus (sustituto) en el puerto " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        void ValidarSesion()
        {
            if (g_usuario == null)
                throw new FaultException("No hay una sesión iniciada en el servidor");
        }

        object Proveedor(string ProviderName)
        {
            ValidarSesion();
            if (!g_proveedores.ContainsKey(ProviderName))
                throw new FaultException("No existe el proveedor " + ProviderName);
            return g_proveedores[ProviderName];
        }

        public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            pDataOUT = new object[0];
            pStError = "";
            if (string.IsNullOrEmpty(Convert.ToString(pDataIN[0])) || string.IsNullOrEmpty(Convert.ToString(pDataIN[1])))
            {
                pStError = "Usuario o clave vacíos";
                return 1;
            }
            g_usuario = Convert.ToString(pDataIN[0]);
            pDataOUT = new object[] { g_usuario };
            return 0;
        }

        public int Generic(object[] pDataIN, out object[] pDataOUT)
        {
            ValidarSesion();
            pDataOUT = pDataIN;
            return pDataIN.Length;
        }

        public DateTime BuscarFechaServidor()
        {
            return DateTime.Now;
        }

        public void ActualizarSalidas(string pStCodProg)
        {
            ValidarSesion();
            Console.WriteLine("Salida del programa " + pStCodProg);
        }

        public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT)
        {
            ValidarSesion();
            pDataOUT = pArrPrograma.Select(vPrograma => (object)(g_empresa + "/" + vPrograma + " " + pStParams)).ToArray();
        }

        public int GenerarRMT(object[] pDataIN)
        {
            ValidarSesion();
            return pDataIN.Length;
        }

        public void AsignaEmpresa(object[] pDataIN)
        {
            ValidarSesion();
            Console.WriteLine("Empresa asignada " + pDataIN[0]);
            g_empresa = Convert.ToString(pDataIN[0]);
        }

        public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            ValidarSesion();
            pDataOUT = new object[0];
            pStError = "";
            if (string.IsNullOrEmpty(Convert.ToString(pDataIN[0])))
            {
                pStError = "La sentencia SQL está vacía";
                return 1;
            }
            pDataOUT = pDataIN;
            return 0;
        }

        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            ValidarSesion();
            g_proveedores[ProviderName] = Delta;
            ErrorCount = 0;
            return null;
        }

        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData)
        {
            RecsOut = 1;
            return Proveedor(ProviderName);
        }

        public object AS_DataRequest(string ProviderName, object[] Data)
        {
            ValidarSesion();
            return Data[0];
        }

        public object AS_GetProviderNames()
        {
            ValidarSesion();
            return string.Join(",", g_proveedores.Keys);
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            return Proveedor(ProviderName);
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            ValidarSesion();
            return Row;
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            ValidarSesion();
            g_proveedores[ProviderName] = CommandText;
        }
    }
}
