/*
 * Plain data holder for a bank's boleto modality, which stores the modality as an integer and also
 * exposes it as ModalidadeDeBoletoEnum.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Dominio.CobrancaBancaria.ModalidadesDoBanco
{
    public class ModalidadeDoBanco
    {
        public int Id { get; set; }
        public string BancoCodigo { get; set; }
        public int TipoDeCobranca { get; set; }
        public string Descricao { get; set; }
        public int ModalidadeId { get; set; }
        /// <summary>
        /// Both accessors cast without checking, so an integer that the enum does not define reads
        /// back as that raw value.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeEnum { get => (ModalidadeDeBoletoEnum)ModalidadeId; set => ModalidadeId = (int)value; }

    }
}
