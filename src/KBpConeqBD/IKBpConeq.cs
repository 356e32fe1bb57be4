/*
 * Declares the COM-visible contract for the client component. It covers setting the server
 * address, logging in, and calling server operations with loosely typed object arguments, which
 * the implementation casts to object arrays before forwarding them.
 */
using System;
using System.Runtime.InteropServices;

namespace KBpConeqBD
{
    [ComVisible(true)]
    [Guid("88BB73A7-9F05-4A86-B1D8-C7EDE4A6724C")]
    public interface IKBpConeq
    {
        void Set_Appserver(string pStServidor, string pStPuerto);
        int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError);
        int Generic(object pDataIN, out object pDataOUT);

        DateTime BuscarFechaServidor();

        void ActualizarSalidas(string pStCodProg);

        void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT);

        int GenerarRMT(object pDataIN);

        void AsignaEmpresa(object pDataIN);
        int EjecutarSQL(object pDataIN, out object pDataOUT, out String pStError);
    }
}
