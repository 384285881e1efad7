using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Header record of type 0 of the file the bank returns. Operacao and TipoDeServico are Int32,
    /// so their one and two characters must be digits, or reading fails. DataGeracao must be a
    /// valid ddMMyy date. Convenio is zero-padded on the left here, while it is space-padded on the
    /// right in the outgoing header, so the same agreement code may not compare equal as raw text
    /// between the two files. SequencialRetorno is kept as text with padding on the right. The
    /// widths add up to 400: 119 characters of data, 275 blanks and the 6-character sequence.
    /// </summary>
    [FixedLengthRecord( FixedMode.ExactLength )]
    public class BancoPineCob400HeaderRetorno
    {
        /// <summary>
        /// 0-1 Tipo de Registro = 0
        /// </summary>
        [FieldFixedLength( 1 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// 1-2 Código do Arquivo-Retorno
        /// </summary>
        [FieldFixedLength( 1 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public Int32 Operacao;

        /// <summary>
        /// 2-9 Literal Retorno
        /// </summary>
        [FieldFixedLength( 7 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string LiteralRetorno;

        /// <summary>
        /// 9-11 Código do Serviço
        /// </summary>
        [FieldFixedLength( 2 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public Int32 TipoDeServico;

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
        [FieldAlign( AlignMode.Right, '0' )]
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
        [FieldAlign( AlignMode.Right, '0' )]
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
        /// 100-105 Densidade de Gravação
        /// </summary>
        [FieldFixedLength( 5 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string Densidade;

        /// <summary>
        /// 105-108 Unidade de Densidade
        /// </summary>
        [FieldFixedLength( 3 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string UnidadeDensidade;

        /// <summary>
        /// 108-113 Sequencial do Retorno
        /// </summary>
        [FieldFixedLength( 5 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string SequencialRetorno;

        /// <summary>
        /// 113-119 Brancos
        /// </summary>
        [FieldFixedLength( 6 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Brancos1;

        /// <summary>
        /// 119-394 Brancos
        /// </summary>
        [FieldFixedLength( 275 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Brancos2;

        /// <summary>
        /// 394-400 Número Sequencial do Registro
        /// </summary>
        [FieldFixedLength( 6 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string SequencialRegistro;
    }
}
