/*
 * Maps one bank account to the IV_IB_ExtratoConfiguracaoContas table: bank code, agency, account
 * and branch code, tied to a configuration through IdDaConfiguracao. The configuration's Contas
 * list holds this type but is not filled by the mapping.
 */
using LinqToDB.Mapping;

namespace MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes
{
    [Table(Name = "IV_IB_ExtratoConfiguracaoContas")]
    public class ExtratoConfiguracaoContas
    {
        #region Propriedades  
        [Column("Id", IsPrimaryKey = true, IsIdentity = true)]
        public int Id { get; set; }
        [Column]
        public int IdDaConfiguracao { get; set; }
        [Column]
        public string BancoCodigo { get; set; }
        [Column]
        public string Agencia { get; set; }
        [Column]
        public string Conta { get; set; }
        [Column]
        public int CodigoDaFilial { get; set; }
        #endregion Propriedades
    }
}
