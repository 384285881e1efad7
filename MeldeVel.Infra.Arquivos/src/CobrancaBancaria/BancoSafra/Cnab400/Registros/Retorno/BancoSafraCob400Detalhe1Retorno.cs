/*
 * Holds one type-1 detail line read from a 400-column return file, reporting what happened to a
 * title. It carries occurrence and rejection codes, occurrence and credit dates, charged fees, and
 * the amounts paid, discounted, abated and charged as interest. Columns 1–62 follow the same
 * layout as the outgoing type-1 line, and Carteira and CodigoOcorrencia sit at 108–110 in both. A
 * FileHelpers engine fills the fields from the text. No FieldTrim is set, so string fields keep
 * their padding spaces or zeros. Only DataOcorrencia is parsed as a date.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab400.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoSafraCob400Detalhe1Retorno
    {
        /// <summary>
        /// The record type is read into column 1. The "1" default here matters only for an
        /// instance created in code.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string EmpresaTipoInscricao;

        [FieldFixedLength(14), FieldAlign(AlignMode.Left, ' ')]
        public string EmpresaInscricao;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaBeneficiario;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string ContaBeneficiario;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string UsoEmpresa;

        /// <summary>
        /// Columns 63–71, the same span that holds NossoNumero on the outgoing line; here
        /// NossoNumero itself is read from 127–135.
        /// </summary>
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string NumTituloBanco;

        [FieldFixedLength(31), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, '0')]
        public string OcorrenciaOrigem;

        /// <summary>
        /// Columns 105–107, three characters.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoRejeicao;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        /// <summary>
        /// Columns 111–116, parsed with ddMMyy. A zero-filled value is not a valid day and month,
        /// so such a line fails conversion.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(11), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Columns 147–152, kept as text, so whatever the line holds, zeros included, is read with
        /// no date check.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataVencimentoTitulo;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        /// <summary>
        /// Columns 176–188, followed by ValorOutrasDespessa at 189–201.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Left, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTarifaCobranca;

        [FieldFixedLength(13), FieldAlign(AlignMode.Left, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutrasDespessa;

        /// <summary>
        /// Columns 202–214, read as text rather than as an amount.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        /// <summary>
        /// Columns 254–266. ValorPago sits between ValorDesconto at 241–253 and ValorJuros at
        /// 267–279, each 13 wide, so changing any one width shifts every field after it.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPago;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJuros;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutroCreditos;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Moeda;

        /// <summary>
        /// Columns 296–301, kept as text in the same way as DataVencimentoTitulo.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Columns 308–321, zero-padded; the one-character CodigoEntradaDda at 322 and
        /// MeioDeLiquidacao at 323–324 follow it.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBeneficioario;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoEntradaDda;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string MeioDeLiquidacao;

        [FieldFixedLength(52), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// Columns 377–391, fifteen characters, separate from the ten-wide SeuNumero at 117–126.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string SeuNumero2;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
