using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros
{
    /// <summary>
    /// Segment R detail record, with record type "3" and segment "R". It holds the second and third
    /// discounts, the fine, messages 3 and 4, and the automatic debit account, and it is exactly
    /// 240 characters in declaration order. ValorDesconto2 and ValorDesconto3 go through
    /// TwoDecimalsConverter. ValorMulta is a raw zero-padded string, so the caller must pass it
    /// already formatted. AgenciaDebito is right-aligned with '0' padding, so a four-digit agency
    /// gets a leading zero. The Segmento, TipoDeRegistro and AcaoRemessa
    /// fields share the same columns as in segments P and Q, which lets a reader tell the three
    /// detail types apart at column 14.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoDoBrasilCob240SegmentoR
    {
        // 001 - 003
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // 004 - 007
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // 008 - 008
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        // 009 - 013
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        // 014 - 014
        [FieldFixedLength(1)]
        public string Segmento = "R";

        // 015 - 015
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 016 - 017
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AcaoRemessa;

        // 018 - 018
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto2;

        // 019 - 026
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        // 027 - 041
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto2;

        // 042 - 042
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto3;

        // 043 - 050
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3;

        // 051 - 065
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto3;

        // 066 - 066
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        // 067 - 074
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMulta;

        // 075 - 089
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorMulta;

        // 090 - 099
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        // 100 - 139
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        // 140 - 179
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        // 180 - 199
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos4;

        // 200 - 207
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrenciaSacado;

        // 208 - 210
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoDebito;

        // 211 - 215
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        // 216 - 216
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebitoDigito;

        // 217 - 228
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaDebito;

        // 229 - 229
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDebitoDigito;

        // 230 - 230
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        // 231 - 231
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoDebitoAutomatico;

        // 232 - 240
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;
    }
}
