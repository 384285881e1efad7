/*
 * Lays out the 240-character batch header (record type 1) of a Banco do Brasil CNAB 240 cheque
 * collection file for FileHelpers. FileHelpers maps the public fields in declaration order to
 * consecutive columns of their FieldFixedLength widths. In this namespace, this header, the
 * Segment N and O details (type 3), the batch trailer (type 5) and the file trailer (type 9) are
 * the records that make up a batch and close the file. The widths add up to exactly 240, so
 * resizing one field moves every later column away from the positions noted in the comments.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cheque.Cnab240.Regsitros
{
    using FileHelpers;
    using System;

    /// <summary>
    /// TipoDeRegistro starts as "1" and LayoutLote as "020" on every new instance. The caller must
    /// set every other field as an already formatted string, because numeric columns are plain
    /// strings that are only padded on the left with '0'. DataRemessa is the only typed field: its
    /// converter writes day, month and four-digit year with no separators, and reading fails when
    /// columns 115-122 of a line don't parse in that pattern. Unlike the other text fields,
    /// NumeroEndereco, Complemento, Cidade and Uf are right aligned, so a short value gets leading
    /// spaces: a number "12" is written as three spaces followed by 12.
    /// </summary>
    [FixedLengthRecord]
    public class BancoDoBrasilCobCheque240HeaderLote
    {
        //001-003 Código do Banco na Compensação
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //004-007 Lote de Serviço

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        //008-008 Tipo de Registro “1”

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        //009-009 Tipo de Operação

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao;

        //010-011 Tipo de Serviço

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoServico;

        //012-013 Forma de Lançamento

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FormaLancamento;

        //014-016 Layout do Lote “020”

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutLote = "020";

        //017-017 Brancos
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        //018-018 Tipo de Inscrição do Cedente

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        //019-032 Número de Inscrição do Cedente

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        //033-041 Código do Convênio no Banco

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoConvenio;

        //042-052 Brancos

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        //053-058 Agência Detentora da Conta

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaRecepitora;

        //059-064 Número de Remessa

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRemessa;

        //065-069 Agência

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        //070-070 Dígito de Agência

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;

        //071-082 Número da Conta Corrente

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        //083-083 Dígito da Conta

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        //084-084 Dígito Verificador da Ag/Conta

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaEConta;

        //085-114 Nome da Empresa

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        //115-122 Data da geração da remessa (DDMMAAAA)

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataRemessa;

        //123-128 Número da Remessa de origem
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRemessaOrigem;

        //129-138 Mensagem 1
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem1;

        //139-142 Mensagem 2
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem2;

        //143-172 Endereço da Empresa
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        //173-177 Número
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroEndereco;

        //178-192 Complemento
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Complemento;

        //193-212 Cidade
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Cidade;

        //213-220 CEP
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        //221-222 Estado
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Uf;

        //223-230 Brancos

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        //231-232 Código do Retorno

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRetorno;

        //233-240 Ocorrências
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencia;

    }
}
