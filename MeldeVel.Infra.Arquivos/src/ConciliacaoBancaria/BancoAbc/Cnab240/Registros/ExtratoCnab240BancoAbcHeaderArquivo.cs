/*
 * Maps the file header record of the bank 246 CNAB 240 statement, which FileHelpers reads field by
 * field in declaration order. Each "// nnn" comment gives a field's 1-based start column, and the
 * widths add up to 240, ending with Brancos3 at column 212 with width 29. The statement reader
 * uses only Banco, NumeroInscricao, Convenio and DataGeracao from this record, and it recognises
 * the record by columns 4 to 8 being "00000".
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoAbc.Cnab240.Registros
{
    /// <summary>
    /// Field order and widths define the positions, so changing one width shifts every later field
    /// and breaks the column comments below it. DataGeracao uses the built-in date converter with
    /// pattern ddMMyyyy, so that field must hold a valid date in that form for the line to parse.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240BancoAbcHeaderArquivo
    {
        // 001
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // 004
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // 008
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        // 009
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 018
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        // 019
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        // 033
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        // 053
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        // 058
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        // 059
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        // 071
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        // 072
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        // 073
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        // 103
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        // 133
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        // 143
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRemessaRetorno;

        // 144
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        // 152
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        // 158
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeqNsa;

        // 164
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LayoutArquivo;

        // 167
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Densidade;

        // 172
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco;

        // 192
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;

        // 212
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
