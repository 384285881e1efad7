/*
 * Link between a payment-form code and a means-of-payment type. TipoDoMeioPagamento is an enum
 * view cast over CodigoDoTipoDePagamento, so both always read the same stored integer.
 */
using MeldeVel.Dominio.Pagamentos.Administracoes;

namespace MeldeVel.Dominio.Pagamentos.VinculosDeFormaDePgotEMeioDePgto
{
    public class VinculoDeFormaDePgtoEMeioDePgto
    {
        public int Codigo { get; set; }
        public string FormaDePagamento { get; set; }
        
        public TiposDeMeioPagamento TipoDoMeioPagamento
        {
            get => (TiposDeMeioPagamento)CodigoDoTipoDePagamento;
            set => CodigoDoTipoDePagamento = (int)value;
        }

        public int CodigoDoTipoDePagamento { get; set; }
    }
}
