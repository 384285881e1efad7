/*
 * Describes the three kinds of record in a 400-character fixed-width return file, so FileHelpers
 * can map each line to an object: a header (type "0"), detail lines (type "1") and a trailer (type
 * "9"). Each class lists its fields in the order they appear on the line. FileHelpers reads and
 * writes them in declaration order and takes each width from FieldFixedLength. In every class the
 * widths add up to 400, and all three classes end with a six-digit SequencialArquivo at columns
 * 395–400.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400DDP.Registros.Retorno
{
    /// <summary>
    /// Detail record. Each field's position follows from the running sum of the widths before it:
    /// for example, the two-character Ocorrencia comes after 108 characters and so fills columns
    /// 109–110, with DataOcorrencia at 111–116. Changing any width moves every later field, so the
    /// total of 400 must be kept.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoItauCob400DdpDetalhe1Retorno
    {
        /// <summary>
        /// The initializer only gives "1" to new instances for writing; when a line is read, the
        /// character in column 1 replaces it.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string EmpresaTipoInscricao;

        [FieldFixedLength(14), FieldAlign(AlignMode.Left, ' ')]
        public string EmpresaInscricao;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Two filler characters between Agencia and Conta. Agencia (4), Zeros1 (2), Conta (5) and
        /// ContaDigito (1) together fill columns 18–29.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string ContaDigito;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Kept as raw seven-character text; no converter turns it into a number.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string ValorTaxaJuros;

        [FieldFixedLength(22), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string NumeroCarteira;

        /// <summary>
        /// Eight digits at columns 63–70, the same width as the NossoNumero mask in the license
        /// properties.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string CarteiraDesconto;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumeroBanco;

        /// <summary>
        /// Unlike the other right-aligned fields, this one pads with a space, so a shorter value is
        /// written with a leading blank instead of "0".
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoNossoNumero;

        /// <summary>
        /// Thirteen characters kept as text, unlike the converted decimal amounts further on.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public string ValorJuros;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoCarteira;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencia;

        /// <summary>
        /// The target is a non-nullable DateTime, so the six characters must form a valid day,
        /// month and two-digit year for the line to convert.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumeroBanco2;

        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// ValorDoTitulo fills columns 153–165. It and the other 13-character decimal amounts below
        /// go through TwoDecimalsConverter instead of staying as text.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DigitoAgenciaCobradora;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTarifa;

        [FieldFixedLength(13), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorCredito;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(13), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDescontos;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMulta;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDiferenciaSacado;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDebitadoCliente;

        [FieldFixedLength(14), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;
        /// <summary>
        /// Four digits at columns 307–310, between two 14-character blank areas.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string CodigoInstrucao;

        [FieldFixedLength(14), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacadorAvalista;

        [FieldFixedLength(23), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;

        /// <summary>
        /// Kept as eight characters of text at columns 378–385 and not split into parts.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos9;

        /// <summary>
        /// Fills columns 395–400, the same place as in the header and the trailer.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }

    /// <summary>
    /// Header record. Its widths also add up to 400: the 281-character Brancos4 fills columns
    /// 114–394, which puts SequencialArquivo at 395–400.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoItauCob400DdpHeaderRetorno
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// An int in a one-character field, so that column must hold a single digit for the line to
        /// convert.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int Operacao;
        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string ContaDigito;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;
        /// <summary>
        /// Columns 95–100, read in the same ddMMyy form as the detail dates.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
        [FieldFixedLength(281), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }

    /// <summary>
    /// Trailer record. Most of it is filler: Brancos (205 characters) and Brancos2 (160 characters)
    /// stretch four short leading codes and two totals out to 400 characters.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoItauCob400DdpTrailerRetorno
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoRetorno;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(205), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        /// <summary>
        /// QuantidadeRegistro (columns 213–220) and ValorTotalTitulos (221–234) stay as digit
        /// strings with no converter, unlike the decimal amounts in the detail record.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistro;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string ValorTotalTitulos;

        [FieldFixedLength(160), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
