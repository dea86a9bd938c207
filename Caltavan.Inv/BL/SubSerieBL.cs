/*
 * Reads every subserie row, sorted by description, into SubSerie objects and keeps each one's
 * serie id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Caltavan.Inv.BE;
using Caltavan.Inv.DA;

namespace Caltavan.Inv.BL
{
    public class SubSerieBL
    {
        public List<SubSerie> ListarSubSerie()
        {
            List<SubSerie> lista = new List<SubSerie>();
            foreach (DataRow fila in AccesoDatos.EjecutarConsulta("SELECT idsubserie, idserie, descripcion FROM subserie ORDER BY descripcion").Rows)
            {
                SubSerie obj = new SubSerie();
                // Convert.ToInt32 throws on DBNull, so both ids must be non-null; a null
                // descripcion becomes an empty string.
                obj.IdSubSerie = Convert.ToInt32(fila["idsubserie"]);
                obj.IdSerie = Convert.ToInt32(fila["idserie"]);
                obj.Descripcion = fila["descripcion"].ToString();
                lista.Add(obj);
            }
            return lista;
        }
    }
}
