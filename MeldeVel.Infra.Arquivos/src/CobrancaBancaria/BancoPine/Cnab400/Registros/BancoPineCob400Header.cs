using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine.Cnab400.Registros
{
    /// <summary>
    /// Header record of type 0, the first line of the file sent to the bank. Operacao is an Int32
    /// one digit wide, so only values 0 to 9 fit. DataGeracao is written as ddMMyy. Everything from
    /// 100 to 394 is blank, and the sequence fills the last six characters, making 400 in total.
    /// </summary>
    [FixedLengthRecord( FixedMode.ExactLength )]
    public class BancoPineCob400Header
    {
        /// <summary>
        /// 0-1 Tipo de Registro = 0
        /// </summary>
        [FieldFixedLength( 1 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// 1-2 Código do Arquivo-Remessa
        /// </summary>
        [FieldFixedLength( 1 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public Int32 Operacao;

        /// <summary>
        /// 2-9 Literal Remessa
        /// </summary>
        [FieldFixedLength( 7 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string LiteralRemessa;

        /// <summary>
        /// 9-11 Código do Serviço
        /// </summary>
        [FieldFixedLength( 2 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string TipoDeServico;

        /// <summary>
        /// 11-26 Nome-Serviço
        /// </summary>
        [FieldFixedLength( 15 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string LiteralServico;

        /// <summary>
        /// 26-46 Convênio
        /// </summary>
        [FieldFixedLength( 20 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Convenio;

        /// <summary>
        /// 46-76 Nome da Empresa
        /// </summary>
        [FieldFixedLength( 30 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string NomeDaEmpresa;

        /// <summary>
        /// 76-79 Código do Banco
        /// </summary>
        [FieldFixedLength( 3 )]
        [FieldAlign(AlignMode.Right, '0' )]
        public string Banco;

        /// <summary>
        /// 79-94 Nome do Banco
        /// </summary>
        [FieldFixedLength( 15 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string NomeDoBanco;

        /// <summary>
        /// 94-100 Data de Geração
        /// </summary>
        [FieldFixedLength( 6 )]
        [FieldConverter( ConverterKind.Date, "ddMMyy" )]
        public DateTime DataGeracao;

        /// <summary>
        /// 100-394 Brancos
        /// </summary>
        [FieldFixedLength( 294 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Brancos3;

        /// <summary>
        /// 394-400 Número Sequencial do Registro
        /// </summary>
        [FieldFixedLength( 6 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string SequencialArquivo;
    }
}
