using LinqToDB.Mapping;

namespace MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos
{
    [Table("IV_IB_CustodiaDeChequeRetornoOcorrenciaMotivo")]
    public class CustodiaDeChequeRetornoOcorrenciaMotivo
    {
        #region Chave primária...
        [PrimaryKey, Identity]
        [Column("Codigo")]
        public int Codigo { get; set; }
        #endregion

        #region Demais campos...
        [Column]
        public int OcorrenciaId { get; set; } // Relacionamento com a ocorrência.

        [Column]
        public string Motivo { get; set; } // Número do motivo da devolução.

        [Column]
        public string Descricao { get; set; } // Descrição do motivo da devolução.
        #endregion
    }
}
