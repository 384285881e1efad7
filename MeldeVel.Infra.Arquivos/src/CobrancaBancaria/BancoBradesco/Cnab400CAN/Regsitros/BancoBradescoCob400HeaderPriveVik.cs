using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400CAN.Regsitros
{
    using FileHelpers;

    /// <summary>
    /// Layout of the header line that opens an outgoing remittance file, with the record type fixed
    /// at "0". The widths are 1+1+7+2+15+20+30+3+15+6+8+2+7+277+6 = 400. The 277-column blank
    /// filler carries the line to the sequence number, so changing any earlier width means
    /// adjusting it to keep 400 columns. The generation date uses ddMMyy, with a two-digit year.
    /// The company code and remittance number are right-aligned and padded with zeros.
    /// </summary>
    [FixedLengthRecord]
    public class BancoBradescoCob400HeaderPriveVik
    {
        /// <summary>
        /// TIPO DE REGISTRO
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";
        /// <summary>
        /// IDENTIFICAÇÃO DO ARQUIVO-REMESSA
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        /// <summary>
        /// LITERAL PARA TRANSMISSÃO
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        /// <summary>
        /// CÓDIGO DO SERVIÇO
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        /// <summary>
        /// LITERAL PARA SERVIÇO
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        /// <summary>
        /// CÓDIGO DA EMPRESA
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        /// <summary>
        /// NOME DA EMPRESA
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// NÚMERO DO BANCO
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Banco;

        /// <summary>
        /// NOME DO BANCO
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// DATA DE GERAÇÃO DO ARQUIVO
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// IDENTIFICAÇÃO DO SISTEMA
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDoSistema;

        /// <summary>
        /// NÚMERO SEQÜENCIAL-REMESSA
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaRemessa;

        /// <summary>
        /// BRANCOS
        /// </summary>
        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// NÚMERO SEQÜENCIAL DO REGISTRO
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
