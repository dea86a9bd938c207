/*
 * Returns the id and description of every fondodocumental row, sorted by description, in a
 * DataTable.
 */
using System;
using System.Data;
using Caltavan.Inv.DA;

namespace Caltavan.Inv.BL
{
    public class FondoDocumentalBL
    {
        public DataTable ListarFondoDocumental()
        {
            return AccesoDatos.EjecutarConsulta("SELECT idfondodoc, descripcion FROM fondodocumental ORDER BY descripcion");
        }
    }
}
