/*
 * Maps segment T of a Santander CNAB 240 return lot, the main per-title record. It holds the
 * account, the bank's title number, the due date and face value, the collecting bank and agency,
 * the payer's identity, fees and occurrence reasons. The 240 characters are split in declaration
 * order. The three amounts go through TwoDecimalsConverter and every other field stays as text.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoSantanderJalravioCob240SegmentoT
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public String LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public String SequencialRegistroLote;

        /// <summary>
        /// The segment letter is at position 14 and the two-character movement code at 16 to 17,
        /// the same positions used in segments A, P, Q, R and U.
        /// </summary>
        [FieldFixedLength(1)]
        public String Segmento = "T";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public String CodigoMovimentoRetorno;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public String Agencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right)]
        public String AgenciaDigito;

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, '0')]
        public String Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right)]
        public String DigitoConta;

        /// <summary>
        /// Filler padded with spaces, unlike the zero-padded filler at the same place in segment P.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, ' ')]
        public String Brancos2;

        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public String NossoNumero;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String CodigoCarteira;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public String NumeroDocumento;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String DataVencimento;

        /// <summary>
        /// The face value, 15 characters at positions 78 to 92, converted to a decimal by
        /// TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDoTitulo;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public String BancoCobranca;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public String AgenciaCobranca;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public String AgenciaCobrancaDac;

        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public String UsoEmpresa;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public String CodigoMoeda;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String TipoDeInscricaoSacado;

        /// <summary>
        /// Right-aligned with zeros, so a shorter document number is written with leading zeros.
        /// This field spans positions 129 to 143, just after TipoDeInscricaoSacado at 128.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public String NumeroInscricaoSacado;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public String NomeSacado;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public String ContaCobranca;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorTarifas;

        /// <summary>
        /// Ten left-aligned characters kept as one string; nothing in this record splits them.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public String MotivosOcorrencia;

        [FieldFixedLength(22), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos3;
    }
}
