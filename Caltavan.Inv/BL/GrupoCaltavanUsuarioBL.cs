using System;
using Caltavan.Inv.DA;

namespace Caltavan.Inv.BL
{
    public class GrupoCaltavanUsuarioBL
    {
        /// <summary>
        /// Indica si el grupo del usuario tiene acceso a la página
        /// </summary>
        public bool ValidarAcceso(short IdUsuario, string Pagina)
        {
            return AccesoDatos.EjecutarConsulta("SELECT 1 FROM grupocaltavanusuario g JOIN grupocaltavanpagina p ON p.idgrupo = g.idgrupo WHERE g.idusuario = @p0 AND p.pagina = @p1", IdUsuario, Pagina).Rows.Count > 0;
        }
    }
}
