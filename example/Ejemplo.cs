/*
 * Connects to the application server named by the first two arguments, logs in with the user and
 * password in the next two, then prints either the login error or the server's date.
 */
using System;
using KBpConeqBD;

namespace Ejemplo
{
    public static class Programa
    {
        public static void Main(string[] args)
        {
            var vConeq = new KBpConeq();
            vConeq.Set_Appserver(args[0], args[1]);
            object vDatos;
            string vError;
            // ProgramLogin returns 1 when the server rejects the login, and leaves the reason in
            // vError.
            if (vConeq.ProgramLogin(new object[] { args[2], args[3] }, out vDatos, out vError) == 1)
                Console.WriteLine(vError);
            else
                Console.WriteLine(vConeq.BuscarFechaServidor());
            vConeq.Dispose();
        }
    }
}
