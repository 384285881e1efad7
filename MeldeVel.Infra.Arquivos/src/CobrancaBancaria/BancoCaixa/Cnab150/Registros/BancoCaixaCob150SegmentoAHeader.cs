using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab150.Registros
{
    /// <summary>
    /// Header record "A" of the 150-position layout. FileHelpers writes fields in declaration
    /// order, so reordering fields or changing any width shifts every later position; widths here
    /// sum to 150.
    /// </summary>
    [FixedLengthRecord]
    public class BancoCaixaCob150SegmentoAHeader
    {
        /// <summary>
        ///     Numérico, tamanho (1) - Fixo : 1
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessa;

        /// <summary>
        ///     Alfanumérico, tamanho (20)
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string Convenio;

        /// <summary>
        ///     Alfanumérico, tamanho (20)
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDaEmpresa;

        /// <summary>
        ///     Numérico, tamanho (3) - Fixo: ‘104’
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        /// <summary>
        ///     Alfanumérico, tamanho (20) - Fixo: ‘CAIXA ECONOMICA’
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDoBanco;

        /// <summary>
        ///     Data, tamanho (8) - Formato AAAAMMDD
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataGeracao;

        /// <summary>
        ///     Numérico, tamanho (6) Fixo: número seqüencial
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRemessa;

        /// <summary>
        ///     Numérico, tamanho (2) Fixo: '02'
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo;


        /// <summary>
        ///     Alfanumérico, tamanho (17) - Fixo: ‘COBRANCA’
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left)]
        public string IdentificacaoServico;

        /// <summary>
        ///     Numérico, tamanho (4)
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        ///     Numérico, tamanho (3)
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OperacaoConta;

        /// <summary>
        ///     Numérico, tamanho (8)
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroConta;

        /// <summary>
        ///     Numérico, tamanho (1)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DigitoDaConta;

        /// <summary>
        ///     Alfanumérico, tamanho (1)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string IdentificacaoAmbienteCliente;

        /// <summary>
        ///     Alfanumérico, tamanho (1)
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string IdentificacaoAmbienteClienteCaixa;


        /// <summary>
        ///     Alfanumérico, tamanho (27) - Fixo: brancos
        /// </summary>
        [FieldFixedLength(27)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;

        /// <summary>
        ///     Numérico, tamanho (6) Fixo: número seqüencial
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        /// <summary>
        ///     Alfanumérico, tamanho (1) - Fixo: brancos
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos3;

        /// <summary>
        ///     Código do tipo do registro - Fixo 'A'
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string CodigoRegistro = "A";
    }
}
