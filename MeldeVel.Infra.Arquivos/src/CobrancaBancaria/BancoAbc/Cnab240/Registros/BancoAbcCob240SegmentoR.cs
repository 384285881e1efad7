using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab240.Registros {
    /// <summary>
    /// Detail segment R, carrying the second and third discounts, the fine, the messages and the
    /// automatic-debit account. Its widths sum to 240: 17 shared leading columns, then fields up to
    /// the 9 closing blanks at columns 232 to 240. ExactLength rejects any other length, and any
    /// change to a width or to the field order moves the columns that follow. The discount and fine
    /// dates are strings, so zero-filled dates pass through without a date conversion. The discount
    /// amounts use TwoDecimalsConverter. ValorMulta is a raw 15-column string, so its value must
    /// arrive already formatted. The debit bank, agency and account fields are left-aligned with
    /// blanks, even though they are codes, so an empty value becomes all spaces rather than zeros.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAbcCob240SegmentoR {
        // Campo 1 - Código do Banco
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        // Campo 2 - Lote do Serviço
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        // Campo 3 - Tipo de Registro
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        // Campo 4 - Nº do Registro no Lote
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        // Campo 5 - Segmento do Reg. Detalhe
        [FieldFixedLength(1)]
        public string Segmento = "R";

        // Campo 6 - Brancos
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        // Campo 7 - Cód. Movimento
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        // Campo 8 - Código de Desconto 2
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto2;

        // Campo 9 - Data de Desconto 2
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto2;

        // Campo 10 - Valor/Porcentual a ser Concedido
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto2;

        // Campo 11 - Cód. Desconto 3
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDesconto3;

        // Campo 12 - Data de Desconto 3
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto3;

        // Campo 13 - Valor/Porcentual a ser Concedido
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto3;

        // Campo 14 - Código de Multa
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        // Campo 15 - Data da Multa
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataMulta;

        // Campo 16 - Valor/Porcentual a ser Aplicado
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string ValorMulta;

        // Campo 17 - Informações ao Sacado
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string InformacaoSacado;

        // Campo 18 - Mensagem 3
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem3;

        // Campo 19 - Mensagem 4
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem4;

        // Campo 20 - Brancos
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        // Campo 21 - Cód. Ocorr. do Sacado
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrenciaSacado;

        // Campo 22 - Bco da Conta p/D. Automático
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string BancoDebito;

        // Campo 23 - Ag. da Conta p/Deb. Automático
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebito;

        // Campo 24 - DV p/Ag. da Conta p/Deb. Automático
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDebitoDac;

        // Campo 25 - C/C p/Deb. Automático
        [FieldFixedLength(12), FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDebito;

        // Campo 26 - DV p/C/C p/Deb. Automático
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDebitoDac;

        // Campo 27 - DVdo Campo Livre do Cód. de Barras
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        // Campo 28 - Indentif de Emissão do Aviso de Déb. Auto
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string IdentAvisoDebito;

        // Campo 29 - Brancos
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

    }
}
