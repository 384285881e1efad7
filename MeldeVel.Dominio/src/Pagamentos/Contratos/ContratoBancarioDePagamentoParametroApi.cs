/*
 * Maps rows of the IV_IB_ContratoBancarioDePagamentoParametroApi table through LinqToDB as
 * name/value text pairs tied to a contract code.
 */
using LinqToDB.Mapping;
namespace MeldeVel.Dominio.Pagamentos.Contratos
{
    [Table(Name = "IV_IB_ContratoBancarioDePagamentoParametroApi")]
    public class ContratoBancarioDePagamentoParametroApi
    {
        /// <summary>
        /// IsIdentity makes the database generate this key, so inserts skip the value set here.
        /// </summary>
        [Column("Codigo", IsPrimaryKey = true, IsIdentity = true)]
        public int Codigo { get; set; }

        [Column()]
        public int ContratoCodigo { get; set; }

        [Column()]
        public string Nome { get; set; }

        [Column()]
        public string Valor { get; set; }
    }
}
