/*
 * Describes the 400-character header line of a CNAB 400 payment remittance file, laid out by
 * FileHelpers in declaration order. Fields without defaults, such as the account, agency, client
 * name, recording date, file number and sequence, are filled by the caller. The last seven fields
 * carry defaults for the record code, file type, file and service identifiers, and bank code and
 * name. Each default string exactly fills its width, so no padding is added to it.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Pagamentos.Registros
{
    [FixedLengthRecord]
    public class SafraPagamentosHeaderRemessaCnab400
    {
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string ValidaTrailler;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgenciaCliente;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeCliente;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGravacao;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string Origem;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Terceiro;

        /// <summary>
        /// A 284-character filler at columns 60 to 343. An empty string pads to all spaces.
        /// </summary>
        [FieldFixedLength(284)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string IndentCnpjCpf;
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumSequencial;

        /// <summary>
        /// In declaration order these seven defaults fill columns 357 to 400, after NumSequencial
        /// at 351 to 356.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro = "0";

        /// <summary>
        /// Built from the Remessa member through the To&lt;int&gt; extension. The field is one
        /// character wide, so the result fits only if it renders as a single digit.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoArquivo = EnumTipoArquivoSafraPagamentosCnb400.Remessa.To<int>().ToString();

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left)]
        public string IdentArquivo = "REMESSA";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoServico = "11";

        /// <summary>
        /// Right-aligned with '0'. The default is exactly 15 characters, but a shorter replacement
        /// would be padded with leading zeros.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentServico = "PAGTOS FORNECED";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "422";

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string NomeBanco = "BANCO SAFRA S/A";
    }
}
