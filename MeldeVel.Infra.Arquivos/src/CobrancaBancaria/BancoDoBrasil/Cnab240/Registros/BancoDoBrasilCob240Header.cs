/*
 * Describes the file header record of a CNAB 240 collection file as a FileHelpers record class. A
 * FileHelpers engine can turn an instance into one 240-character line or parse such a line back
 * into fields. Fields are laid out strictly in declaration order, and their widths add up to
 * exactly 240, matching the column ranges noted above each one. Numeric strings are right-aligned
 * and zero-padded, while text and blank fillers are left-aligned and space-padded. The record
 * type, layout and density fields have fixed defaults, so callers fill in only the account,
 * company and timing data.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros
{
    /// <summary>
    /// ExactLength makes FileHelpers reject any line read that is not the exact sum of the field
    /// widths, here 240, so resizing, adding or removing a field means adjusting another one to
    /// keep the total. Padding works per field: Banco set to "1" is written as "001", and a short
    /// NomeDaEmpresa gets trailing spaces up to 30 characters. CodigoRemessaRetorno is an int in a
    /// one-character slot. DataGeracao is a DateTime written as ddMMyyyy, while HoraGeracao is a
    /// plain string the caller formats itself. ReservadoBanco and ReservadoEmpresa pad with leading
    /// spaces, not trailing ones.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoDoBrasilCob240Header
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
        public string TipoDeRegistro = "0";

        // 009 - 017
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // 018 - 018
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        // 019 - 032
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        // 033 - 041
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoConvenio;

        // 042 - 045
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CobrancaCedente;

        // 046 - 047
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaCarteira;

        // 048 - 050
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string VariacaoDaCarteira;

        // 051 - 052
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        // 053 - 057
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        // 058 - 058
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;

        // 059 - 070
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        // 071 - 071
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        // 072 - 072
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaEConta;

        // 073 - 102
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        // 103 - 132
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        // 133 - 142
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        // 143 - 143
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;

        // 144 - 151
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        // 152 - 157
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        // 158 - 163
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        // 164 - 166
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "083";

        // 167 - 171
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade = "01600";

        // 172 - 191
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco;

        // 192 - 211
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoEmpresa;

        // 212 - 240
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
    }
}
