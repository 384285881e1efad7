/*
 * LinqToDB mapping of a log entry for a card receipt, tying a receipt id and a deposit id to an
 * origin code, a message, a creation date and a user.
 */
using LinqToDB.Mapping;
using System;
namespace MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao
{
    [Table(Name = "IV_IB_ComprovanteDeCartaoLog")]
    public class ComprovanteDeCartaoLog
    {
        /// <summary>
        /// Codigo is an identity key, so the database assigns it on insert.
        /// </summary>
        [Column(Name = "Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column]
        public int ComprovanteId { get; set; }

        [Column]
        public int DepositoId { get; set; }

        [Column]
        public int Origem { get; set; }

        [Column]
        public string MensagemLog { get; set; }

        [Column]
        public DateTime DataDeCricao { get; set; }

        [Column]
        public string Usuario { get; set; }
    }
}
