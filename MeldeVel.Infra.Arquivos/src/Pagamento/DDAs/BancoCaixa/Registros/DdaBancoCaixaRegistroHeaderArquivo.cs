/*
 * Maps the file header line (record type "0") for FileHelpers in declaration order. It carries the
 * company inscription, agreement code, branch and account with their check digits, the company and
 * bank names, a one-digit return code, and the generation date, time and file sequence number.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoCaixa.Registros
{
    /// <summary>
    /// Registro Header Arquivo - Banco caixa econômica - CNAB240
    /// ---> Header do Arquivo - Obrigatório.
    /// </summary>
    [FixedLengthRecord()]
    public class DdaBancoCaixaRegistroHeaderArquivo
    {
        /// <summary>
        /// This is the file header. Declaration order defines the columns, and the widths add up to
        /// 240 (3+4+1+9+1+14+20+5+1+12+1+1+30+30+10+1+8+6+6+3+74).
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;
        /// <summary>
        /// Column 8 holds the record type. The nine blanks after it reach column 17, so the
        /// inscription type sits at column 18, as it does in the batch header.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoDeRegistro = "0";


        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Columns 19–32 hold 14 digits, zero-padded on the left, while the batch header uses 15
        /// columns for the same field.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoConvenioNoBanco;


        

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoContaCorrente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Dac;

        /// <summary>
        /// This field has no FieldAlign, so FileHelpers pads it to 30 with trailing blanks, unlike
        /// the right-aligned names of the detail segments.
        /// </summary>
        [FieldFixedLength(30)]
        public string NomeDaEmpresa;

        [FieldFixedLength(30)]
        public string NomeDoBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;
        /// <summary>
        /// Column 143 defaults to the integer value of EnumTipoDeArquivo.Retorno, and only one
        /// digit fits here.
        /// </summary>
        [FieldFixedLength(1)]
        public int CodigoDoRetorno = Convert.ToInt32(EnumTipoDeArquivo.Retorno);

        /// <summary>
        /// Columns 144–151 and 152–157 are plain strings with no converter, so the caller formats
        /// the date and time to exactly 8 and 6 characters.
        /// </summary>
        [FieldFixedLength(8)]
        public string DataDeGeracao;

        [FieldFixedLength(6)]
        public string HoraDaGeracao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialArquivo;

        /// <summary>
        /// Columns 164–166 hold an int, right-aligned with zeros, so 5 is written as "005".
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LayoutArquivo;

        [FieldFixedLength(74)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;


    }

}
