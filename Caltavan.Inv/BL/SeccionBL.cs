/*
 * Returns the id and description of every seccion row, sorted by description.
 */
using System;
using System.Data;
using Caltavan.Inv.DA;

namespace Caltavan.Inv.BL
{
    public class SeccionBL
    {
        public DataTable ListarSeccion()
        {
            return AccesoDatos.EjecutarConsulta("SELECT idseccion, descripcion FROM seccion ORDER BY descripcion");
        }
    }
}
