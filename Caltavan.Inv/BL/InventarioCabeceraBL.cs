/*
 * Runs the inventory searches over vistacabecerainventario, sharing one WHERE clause that keeps
 * units whose NumeroUC starts with the given text and that match each nonzero id filter.
 * ConsultaInventario yields one row per unit. The Contenido queries add the unit's
 * inventariocontenido items, so a unit repeats once per item.
 */
using System;
using System.Data;
using Caltavan.Inv.DA;

namespace Caltavan.Inv.BL
{
    public class InventarioCabeceraBL
    {
        #region Consultas
        const string Cabecera = "SELECT v.* FROM vistacabecerainventario v";
        /// <summary>
        /// The LEFT JOIN keeps units with no content rows, leaving Item and Contenido null for
        /// them.
        /// </summary>
        const string Contenido = "SELECT v.*, i.item AS \"Item\", i.descripcion AS \"Contenido\" FROM vistacabecerainventario v LEFT JOIN inventariocontenido i ON i.idunidad = v.\"IdUnidad\"";
        // Un texto vacío o 0 no filtra ese campo
        const string Filtro = " WHERE v.\"NumeroUC\" LIKE @p0 || '%' AND (@p1 = 0 OR v.idfondodoc = @p1) AND (@p2 = 0 OR v.idseccion = @p2)"
            + " AND (@p3 = 0 OR v.idserie = @p3) AND (@p4 = 0 OR v.idsubserie = @p4) ORDER BY v.\"NumeroUC\"";
        #endregion

        public DataTable ListarInventarioCabeceraFilter(string NumeroUC, int FondoDoc, int Seccion, int Serie, int SubSerie)
        {
            return ConsultaInventario(NumeroUC, FondoDoc, Seccion, Serie, SubSerie);
        }

        public DataTable ConsultaInventario(string NumeroUC, int FondoDoc, int Seccion, int Serie, int SubSerie)
        {
            return AccesoDatos.EjecutarConsulta(Cabecera + Filtro, NumeroUC ?? String.Empty, FondoDoc, Seccion, Serie, SubSerie);
        }

        public DataTable ConsultaInventarioContenido(string NumeroUC, int FondoDoc, int Seccion, int Serie, int SubSerie)
        {
            // Appending ", i.item" extends the ORDER BY at the end of Filtro, so Filtro must keep
            // ending with it; items then sort within each NumeroUC.
            return AccesoDatos.EjecutarConsulta(Contenido + Filtro + ", i.item", NumeroUC ?? String.Empty, FondoDoc, Seccion, Serie, SubSerie);
        }

        public DataTable ConsultaUC(int IdUnidad)
        {
            return AccesoDatos.EjecutarConsulta(Contenido + " WHERE v.\"IdUnidad\" = @p0 ORDER BY i.item", IdUnidad);
        }
    }
}
