using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Febraban.Cnab240.Registros
{
    /// <summary>
    /// FileHelpers maps fields in declaration order, so the widths here must sum to exactly 240;
    /// reordering, adding or resizing a field shifts every column after it.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240FebrabanHeaderArquivo
    {
        [FieldFixedLength(3)]                                     // 001 a 003  banco
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]                                     // 004 a 007  lote de serviço
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]                                     // 008 a 008  tipo registro
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]                                     // 009 a 017  brancos ou 0
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]                                     // 018 a 018  tipo inscricao empresa
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]                                    // 019 a 032  número inscrição empresa
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]                                    // 033 a 052  código do convênio do banco
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5)]                                     // 053 a 057  agencia do titular da conta no banco
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]                                     // 058 a 058  digito da agencia do titular da conta no banco
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]                                    // 059 a 070  conta do titular no banco
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]                                     // 071 a 071  digito da conta do titular no banco
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]                                     // 072 a 072  digito verificador agencia/conta
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]                                    // 073 a 102  nome da empresa
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(30)]                                    // 103 a 132  nome do banco 
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        /// <summary>
        /// Ten columns, filling the gap between the bank name ending at 132 and the code at 143.
        /// </summary>
        [FieldFixedLength(10)]                                    // 133 a142  brancos
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]                                     // 143 a 143  código remessa/retorno
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRemessaRetorno;

        /// <summary>
        /// Parsed with FileHelpers' date converter in day-month-year order, so "05032024" reads as
        /// 5 March 2024; a blank or malformed value fails the read of the whole record.
        /// </summary>
        [FieldFixedLength(8)]                                     // 144 a 151  data de geração do arquivo
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// Kept as text, so a time such as "143005" is not validated or converted here.
        /// </summary>
        [FieldFixedLength(6)]                                     // 152 a 157  hora da geração do arquivo
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        [FieldFixedLength(6)]                                     // 158 a 163  número sequencial do arquivo
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeqNsa;

        [FieldFixedLength(3)]                                     // 164 a 166  número versão layout arquivo
        [FieldAlign(AlignMode.Left, ' ')]
        public string LayoutArquivo;

        [FieldFixedLength(5)]                                     // 167 a 171  densidade gravação
        [FieldAlign(AlignMode.Left, ' ')]
        public string Densidade;

        /// <summary>
        /// Right-aligned with spaces, unlike the other filler fields, so reading pads or trims on
        /// the left side.
        /// </summary>
        [FieldFixedLength(20)]                                    // 172 a 191  uso exclusivo para o banco
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco;

        [FieldFixedLength(20)]                                    // 192 a 211  uso exclusivo para a empresa
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;

        [FieldFixedLength(29)]                                    // 212 a 240  brancos
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
