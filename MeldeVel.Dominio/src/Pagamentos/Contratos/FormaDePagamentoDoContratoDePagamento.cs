/*
 * Holds one payment form of a contract plus a record-state flag; the payment means is stored as an
 * int and read or written as TiposDeMeioPagamento through a casting property.
 */
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Pagamentos.Administracoes;

namespace MeldeVel.Dominio.Pagamentos.Contratos
{
    public class FormaDePagamentoDoContratoDePagamento
    {
        /// <summary>
        /// Without an argument, the object is assumed to be already loaded from the database.
        /// </summary>
        public FormaDePagamentoDoContratoDePagamento()
        {
            StateRecord = EnumStateRecord.eDatabase;
        }

        public FormaDePagamentoDoContratoDePagamento(EnumStateRecord eStateRecord)
        {
            StateRecord = eStateRecord;
        }

        public int Codigo { get; set; }
        public int CodigoDoContrato { get; set; }
        public string FormaDePagamento { get; set; }
        /// <summary>
        /// Casts with no range check, so a MeioDePagamento of 99 reads back as
        /// (TiposDeMeioPagamento)99.
        /// </summary>
        public TiposDeMeioPagamento MeioPagamentoEnum
        {
            get
            {
                return (TiposDeMeioPagamento)this.MeioDePagamento;
            }
            set
            {
                this.MeioDePagamento = (int)value;
            }
        }
        public int MeioDePagamento { get; set; }

        public EnumStateRecord StateRecord { get; set; }
    }
}
