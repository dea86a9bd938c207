/*
 * Returns the id and description of every serie row, sorted by description.
 */
using System;
using System.Data;
using Caltavan.Inv.DA;

namespace Caltavan.Inv.BL
{
    public class SerieBL
    {
        public DataTable ListarSerie()
        {
            return AccesoDatos.EjecutarConsulta("SELECT idserie, descripcion FROM serie ORDER BY descripcion");
        }
    }
}
