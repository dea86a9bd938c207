/*
 * Lists movements joined to their type, their detail lines and the units those lines touch, so a
 * movement over several units gives one row per unit. Both queries append their own condition and
 * order to the shared SELECT, which ends in WHERE.
 */
using System;
using System.Data;
using Caltavan.Inv.DA;

namespace Caltavan.Inv.BL
{
    public class MovimientoCabeceraBL
    {
        const string Consulta = "SELECT m.idmovimiento AS \"IdMovimiento\", t.descripcion AS \"TipoMovimiento\", to_char(m.fecha, 'DD/MM/YYYY') AS \"Fecha\","
            + " c.numerouc AS \"NumeroUC\" FROM movimientocabecera m"
            + " JOIN tipomovimiento t ON t.idtipomovimiento = m.idtipomovimiento JOIN movimientodetalle d ON d.idmovimiento = m.idmovimiento"
            + " JOIN inventariocabecera c ON c.idunidad = d.idunidad WHERE ";

        /// <summary>
        /// Movimientos de las UC; un número vacío, el tipo 0 o DateTime.MinValue no filtran ese campo
        /// </summary>
        public DataTable MovimientoUC(string NumeroUC, int TipoMovimiento, DateTime FechaInicio, DateTime FechaFin)
        {
            // A default end date becomes MaxValue so that BETWEEN has no upper bound; a default
            // start is already MinValue and bounds nothing.
            if (FechaFin == DateTime.MinValue)
                FechaFin = DateTime.MaxValue;
            return AccesoDatos.EjecutarConsulta(Consulta + "c.numerouc LIKE @p0 || '%' AND (@p1 = 0 OR m.idtipomovimiento = @p1)"
                + " AND m.fecha BETWEEN @p2 AND @p3 ORDER BY m.fecha, m.idmovimiento, c.numerouc", NumeroUC ?? String.Empty, TipoMovimiento, FechaInicio, FechaFin);
        }

        public DataTable Movimiento(int IdMov)
        {
            return AccesoDatos.EjecutarConsulta(Consulta + "m.idmovimiento = @p0 ORDER BY c.numerouc", IdMov);
        }
    }
}
