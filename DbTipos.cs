/*
 * Enumerates key kinds, with explicit values 0 to 2, and the database kinds Access and SQLServer.
 */
using System.Runtime.InteropServices;

namespace Garlavel
{
    [ComVisible(false)]
    public enum DbCampoChaves
    {
        Nenhuma = 0,
        Simples = 1,
        Calculada = 2
    }

    public enum Tipos
    {
        Access,
        SQLServer
    }
}
