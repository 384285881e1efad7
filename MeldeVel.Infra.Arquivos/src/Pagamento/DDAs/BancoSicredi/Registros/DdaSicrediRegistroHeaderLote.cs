using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSicredi.Registros
{
    /// <summary>
    /// Batch header of 240 characters: TipoDeRegistro and TipoOperacao in columns 8 and 9, 103
    /// for the fields through NomeDaEmpresa, then 137 blanks.
    /// </summary>
    [FixedLengthRecord]
    public class DdaSicrediRegistroHeaderLote
    {
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDoBanco;

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public String CodigoDoLote;
        [FieldFixedLength(01)]
        [CampoObrigatorio]
        public String TipoDeRegistro = "1";
        [FieldFixedLength(01)]
        public String TipoOperacao = "I";

        /// <summary>
        /// Columns 10 and 11 as a zero-padded Int32, so a value of 1 is written as 01.
        /// </summary>
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public Int32 CodigoDoServico;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Zeros01;

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public String LayoutDoArquivo;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String Brancos01;

        [FieldFixedLength(01)]
        [CampoObrigatorio]
        public Int32 TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// 15 characters in columns 19 to 33, one wider than in the file header, so the agreement
        /// code starts at column 34 here but at 33 there.
        /// </summary>
        [FieldFixedLength(015)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(020)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String CodigoConvenioNoBanco;

        [FieldFixedLength(005)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Agencia;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String DigitoAgencia;

        [FieldFixedLength(012)]
        [FieldAlign(AlignMode.Right, '0')]
        public String ContaCorrente;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String DigitoContaCorrente;

        [FieldFixedLength(001)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Dac;

        /// <summary>
        /// No FieldAlign, so FileHelpers' default left alignment with space padding applies;
        /// columns 74 to 103.
        /// </summary>
        [FieldFixedLength(030)]
        public String NomeDaEmpresa;

        [FieldFixedLength(137)]
        [FieldAlign(AlignMode.Right, ' ')]
        public String Brancos2;


    }
}
