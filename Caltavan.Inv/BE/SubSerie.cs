/*
 * Carries one subserie row: its id, its serie's id and its description.
 */
using System;

namespace Caltavan.Inv.BE
{
    public class SubSerie
    {
        public int IdSubSerie { get; set; }
        public int IdSerie { get; set; }
        public string Descripcion { get; set; }
    }
}
