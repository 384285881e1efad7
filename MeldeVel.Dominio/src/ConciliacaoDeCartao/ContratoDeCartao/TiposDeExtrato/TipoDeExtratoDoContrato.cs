/*
 * Statement type of a contract, keyed by CodigoDoContrato and Codigo, storing Tipo and Status as
 * plain ints. TipoEnum and StatusEnum cast to and from those ints with no range check, so a stored
 * number outside the enum still reads back as that raw value.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.TiposDeExtrato
{
    public class TipoDeExtratoDoContrato
    {
        public int Id { get; set; }
        public int CodigoDoContrato { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public int Tipo { get; set; }
        public TipoDeConciliacao TipoEnum
        {
            get
            {
                return (TipoDeConciliacao)Tipo;
            }
            set
            {
                Tipo = (int)value;
            }
        }

        public int Status { get; set; }
        public StatusDoContratoEnum StatusEnum
        {
            get
            {
                return (StatusDoContratoEnum)Status;
            }
            set
            {
                Status = (int)value;
            }
        }
    }
}
