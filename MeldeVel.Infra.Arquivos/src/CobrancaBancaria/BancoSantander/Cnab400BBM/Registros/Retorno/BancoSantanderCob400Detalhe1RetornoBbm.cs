/*
 * Maps one 400-column type 1 line read from a return file onto fields that FileHelpers parses in
 * declaration order. Money columns are 13 wide and go through TwoDecimalsConverter. DataOcorrencia
 * is parsed as a ddMMyy date. DataVencimento and DataDoCredito stay as raw six-digit strings, so
 * they are read without any date check. Zeros and Brancos fields hold filler columns between the
 * meaningful ones.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400BBM.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoSantanderCob400Detalhe1RetornoBbm
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// Columns 2-3, followed by the 14-column NumeroInscricao in columns 4-17.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        [FieldFixedLength(14), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength(17), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoEmpresa;

        /// <summary>
        /// Columns 38-62, kept left-aligned so trailing blanks are part of the padding.
        /// </summary>
        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        /// <summary>
        /// Columns 71-82; the Zeros3 and Zeros4 fillers that follow cover columns 83-104.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoTitulo;

        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string Zeros3;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Zeros4;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string IndicadorRateio;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string PagamentoParcial;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        /// <summary>
        /// Columns 109-110, right-aligned with zeros, so "6" and "06" denote the same code.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        /// <summary>
        /// Columns 111-116 go through the ddMMyy date converter, so a value that does not fit that
        /// format fails the conversion for the whole line.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy"),
            FieldAlign(AlignMode.Right, '0')]
        public DateTime DataOcorrencia;

        [FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDocumento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoTitulo2;

        /// <summary>
        /// Columns 147-152, kept as a string so no date parsing happens and a zero-filled or blank
        /// value still reads.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// Columns 153-165; the following Banco, AgenciaCobradora and Especie cover columns
        /// 166-175.
        /// </summary>
        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        /// <summary>
        /// Start of nine consecutive 13-column money fields (176-292), each through
        /// TwoDecimalsConverter; shifting any width moves every later field.
        /// </summary>
        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDespesa;

        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOutrasDespesas;

        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal JurosOperacaoAtraso;

        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;

        /// <summary>
        /// Columns 254-266.
        /// </summary>
        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago;

        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal JurosMora;

        [FieldFixedLength(13), FieldConverter(typeof(TwoDecimalsConverter)),
            FieldAlign(AlignMode.Right, '0')]
        public decimal OutrosCreditos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string MotivoOcorrenciaProtesto;

        /// <summary>
        /// Columns 296-301, a raw string like DataVencimento rather than a parsed date.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataDoCredito;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Origem;

        [FieldFixedLength(14), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Columns 319-328, read as ten characters with trailing blanks allowed.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroCartorio;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroProtocolo;

        /// <summary>
        /// Columns 381-394, right-aligned with zeros despite the name.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string Brancos5;

        /// <summary>
        /// Last six columns (395-400), the same position SequencialArquivo takes in the records
        /// written out.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
