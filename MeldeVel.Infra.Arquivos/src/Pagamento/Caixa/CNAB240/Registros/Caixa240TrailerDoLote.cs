using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros
{
    /// <summary>
    /// Descrição    = Trailer do Lote
    /// Tipo         = Servico
    /// Tamanho      = 240
    /// </summary>
    [FixedLengthRecord]
    public class Caixa240TrailerDoLote
    {
        /// <summary>
        /// Código do Banco na Compensação
        /// De 001 até 003
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(3)]

        [CampoObrigatorio]
        public string CodigoDoBanco = "104";

        /// <summary>
        /// Lote de Serviço
        /// De 004 até 007
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(4)]

        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        /// <summary>
        /// Tipo de Registro
        /// De 008 até 008
        /// Tipo = numérico
        /// </summary>
        [FieldFixedLength(1)]

        [CampoObrigatorio]
        public string TipoDeRegistro = "5";

        /// <summary>
        /// Uso exclusivo FEBRABAN / CNAB
        /// De 009 até 017
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(9)]

        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Quantidades de registros do lote
        /// De 018 até 023
        /// Tipo = numerico
        /// </summary>
        [FieldFixedLength(6)]

        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeDeRegistrosDeLote;

        /// <summary>
        /// Somatório de Valores
        /// De 024 até 041
        /// Tipo = númerico
        /// </summary>
        [FieldFixedLength(18)]

        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal SomatarioDeValores;

        /// <summary>
        /// Somatório de Quantidade de Moeda
        /// De 042 até 059
        /// Tipo = númerico
        /// </summary>
        [FieldFixedLength(18)]

        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal SomatarioQuantidadeMoeda;

        /// <summary>
        /// Número do Aviso de Débito
        /// De 060 até 065
        /// Tipo = númerico
        /// </summary>
        [FieldFixedLength(6)]

        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAvisoDeDebito;

        /// <summary>
        /// Uso exclusivo FEBRABAN / CNAB
        /// De 066 até 230
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(165)]

        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Códigos de Ocorrências para Retorno
        /// De 231 até 240
        /// Tipo = alfanumérico
        /// </summary>
        [FieldFixedLength(10)]

        [FieldAlign(AlignMode.Right, ' ')]
        public string Ocorrencias;

    }
}
