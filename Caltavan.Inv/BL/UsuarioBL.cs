/*
 * Looks up a user's id from a login and password, and a user's name from the id.
 */
using System;
using System.Data;
using Caltavan.Inv.DA;

namespace Caltavan.Inv.BL
{
    public class UsuarioBL
    {
        /// <summary>
        /// Id del usuario con ese login y clave; 0 si no existe
        /// </summary>
        public short RetornarIdUsuario(string Usuario, string Clave)
        {
            // The password is compared as its md5, which the database computes, so clave must hold
            // md5 hashes.
            DataTable dt = AccesoDatos.EjecutarConsulta("SELECT idusuario FROM usuario WHERE login = @p0 AND clave = md5(@p1)", Usuario, Clave);
            return dt.Rows.Count == 0 ? (short)0 : Convert.ToInt16(dt.Rows[0][0]);
        }

        public string RetornarNombreUsuario(short IdUsuario)
        {
            DataTable dt = AccesoDatos.EjecutarConsulta("SELECT nombre FROM usuario WHERE idusuario = @p0", IdUsuario);
            return dt.Rows.Count == 0 ? String.Empty : dt.Rows[0][0].ToString();
        }
    }
}
