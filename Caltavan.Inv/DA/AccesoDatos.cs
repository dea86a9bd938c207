using System;
using System.Configuration;
using System.Data;
using Npgsql;

namespace Caltavan.Inv.DA
{
    /// <summary>
    /// Acceso a la base de datos INVENTARIO
    /// </summary>
    public static class AccesoDatos
    {
        /// <summary>
        /// Ejecuta la consulta con los valores como parámetros @p0, @p1, ...
        /// </summary>
        public static DataTable EjecutarConsulta(string consulta, params object[] valores)
        {
            using (NpgsqlConnection conexion = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["INVENTARIO"].ConnectionString))
            using (NpgsqlDataAdapter adaptador = new NpgsqlDataAdapter(consulta, conexion))
            {
                for (int i = 0; i < valores.Length; i++)
                    adaptador.SelectCommand.Parameters.AddWithValue("p" + i, valores[i]);
                DataTable dt = new DataTable();
                adaptador.Fill(dt);
                return dt;
            }
        }
    }
}
