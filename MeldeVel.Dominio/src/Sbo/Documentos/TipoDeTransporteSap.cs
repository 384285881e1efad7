/*
 * Maps a transport type from the OSHP table with LinqToDB: the key TrnspCode goes into Codigo and
 * TrnspName into Nome.
 */
namespace MeldeVel.Dominio.Sbo.Documentos
{
    using System;
    using LinqToDB.Mapping;

    [Table("OSHP")]
    public class TipoDeTransporteSap
    {
        public TipoDeTransporteSap()
        {
        }

        #region [  Mapeamento   ]
        [Column("TrnspCode", IsPrimaryKey = true)]
        public int Codigo { get; set; }

        [Column("TrnspName")]
        public String Nome { get; set; }
        #endregion
    }
}
