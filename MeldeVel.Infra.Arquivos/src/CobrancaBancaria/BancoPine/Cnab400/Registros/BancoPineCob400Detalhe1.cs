using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine.Cnab400.Registros
{
    /// <summary>
    /// Detail record of type 1 in the file sent to the bank, carrying one slip: issuer, slip
    /// numbers, fine, due date, amounts, payer and address. FileHelpers lays the fields out in
    /// declaration order, so moving a field moves its columns, and every column after it shifts.
    /// The summaries give 0-based start and end-exclusive offsets; for example, 17-37 is 20
    /// characters starting at the eighteenth. With ExactLength, the widths must add up to 400. A
    /// line of any other length fails to read, so a width changed in one place has to be balanced
    /// elsewhere. The dates use ddMMyy, a two-digit year, so DataVencimento and DataEmissao must
    /// fall in a range the converter maps to the intended century. DataLimiteDesconto is a plain
    /// string, so no date parsing happens for it and the caller supplies the six characters. Amount
    /// fields go through TwoDecimalsConverter, and the 13-character width bounds how large a value
    /// fits.
    /// </summary>
    [FixedLengthRecord( FixedMode.ExactLength )]
    public class BancoPineCob400Detalhe1
    {
        /// <summary>
        /// 0-1 Tipo de Registro = 1
        /// </summary>
        [FieldFixedLength( 1 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string TipoDeRegistro = "1";

        /// <summary>
        /// 1-3 Tipo de Inscrição
        /// </summary>
        [FieldFixedLength( 2 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string TipoDeInscricao;

        /// <summary>
        /// 3-17 Número de Inscrição da Empresa
        /// </summary>
        [FieldFixedLength( 14 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string NumeroDeInscricaoDaEmpresa;

        /// <summary>
        /// 17-37 Convênio
        /// </summary>
        [FieldFixedLength( 20 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Convenio;

        /// <summary>
        /// 37-62 Seu Número
        /// </summary>
        [FieldFixedLength( 25 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string SeuNumero;

        /// <summary>
        /// 62-73 Nosso Número
        /// </summary>
        [FieldFixedLength( 11 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string NossoNumero;

        /// <summary>
        /// 73-86 Nosso Número Correspondente
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string NossoNumeroCorrespondente;

        /// <summary>
        /// 86-89 Carteira Correspondente
        /// </summary>
        [FieldFixedLength( 3 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string CarteiraCorrespondente;

        /// <summary>
        /// 89-90 Código da Multa
        /// </summary>
        [FieldFixedLength( 1 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string CodigoMulta;

        /// <summary>
        /// 90-103 Percentual da Multa
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string PercentualMulta;

        /// <summary>
        /// 103-105 Aplicação da Multa
        /// </summary>
        [FieldFixedLength( 2 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string DiasAplicarMulta;

        /// <summary>
        /// 105-107 Uso Exclusivo do Banco
        /// </summary>
        [FieldFixedLength( 2 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string UsoDoBanco;

        /// <summary>
        /// 107-108 Carteira
        /// </summary>
        [FieldFixedLength( 1 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Carteira;

        /// <summary>
        /// 108-110 Código da Ocorrência
        /// </summary>
        [FieldFixedLength( 2 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string CodigoOcorrencia;

        /// <summary>
        /// 110-120 Número do Documento
        /// </summary>
        [FieldFixedLength( 10 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string NumeroDoDocumento;

        /// <summary>
        /// 120-126 Data de Vencimento
        /// </summary>
        [FieldFixedLength( 6 )]
        [FieldConverter( ConverterKind.Date, "ddMMyy" )]
        public DateTime DataVencimento;

        /// <summary>
        /// 126-139 Valor do Título
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Right, '0' )]
        [FieldConverter( typeof(TwoDecimalsConverter) )]
        public Decimal ValorDoTitulo;

        /// <summary>
        /// 139-142 Código do Banco
        /// </summary>
        [FieldFixedLength( 3 )]
        [FieldAlign( AlignMode.Left, '0' )]
        public string CodigoDoBanco;

        /// <summary>
        /// 142-147 Agência Cobradora
        /// </summary>
        [FieldFixedLength( 5 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string AgenciaCobradora;

        /// <summary>
        /// 147-149 Espécie
        /// </summary>
        [FieldFixedLength( 2 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Especie;

        /// <summary>
        /// 149-150 Aceite
        /// </summary>
        [FieldFixedLength( 1 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Aceite;

        /// <summary>
        /// 150-156 Data de Emissão
        /// </summary>
        [FieldFixedLength( 6 )]
        [FieldConverter( ConverterKind.Date, "ddMMyy" )]
        public DateTime DataEmissao;

        /// <summary>
        /// 156-158 Instrução 1
        /// </summary>
        [FieldFixedLength( 2 )]
        [FieldAlign( AlignMode.Left, '0' )]
        public string Instrucao1;

        /// <summary>
        /// 158-160 Instrução 2
        /// </summary>
        [FieldFixedLength( 2 )]
        [FieldAlign( AlignMode.Left, '0' )]
        public string Instrucao2;

        /// <summary>
        /// 160-173 Valor Juros
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Right, '0' )]
        [FieldConverter( typeof(TwoDecimalsConverter) )]
        public Decimal ValorJurosDia;

        /// <summary>
        /// 173-179 Data Desconto
        /// </summary>
        [FieldFixedLength( 6 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string DataLimiteDesconto;

        /// <summary>
        /// 179-192 Valor Desconto
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Right, '0' )]
        [FieldConverter( typeof(TwoDecimalsConverter) )]
        public Decimal ValorDesconto;

        /// <summary>
        /// 192-205 Valor IOF
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Right, '0' )]
        [FieldConverter( typeof(TwoDecimalsConverter) )]
        public Decimal ValorIof;

        /// <summary>
        /// 205-218 Valor Abatimento
        /// </summary>
        [FieldFixedLength( 13 )]
        [FieldAlign( AlignMode.Right, '0' )]
        [FieldConverter( typeof(TwoDecimalsConverter) )]
        public Decimal ValorAbatimento;

        /// <summary>
        /// 218-220 Tipo Inscrição Pagador
        /// </summary>
        [FieldFixedLength( 2 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public Int32 TipoInscricaoPagador;

        /// <summary>
        /// 220-234 Número Inscrição Pagador
        /// </summary>
        [FieldFixedLength( 14 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string InscricaoPagador;

        /// <summary>
        /// 234-264 Nome do Pagador
        /// </summary>
        [FieldFixedLength( 30 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string NomePagador;

        /// <summary>
        /// 264-274 Brancos
        /// </summary>
        [FieldFixedLength( 10 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Brancos1;

        /// <summary>
        /// 274-314 Endereço Completo
        /// </summary>
        [FieldFixedLength( 40 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Endereco;

        /// <summary>
        /// 314-326 Bairro
        /// </summary>
        [FieldFixedLength( 12 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Bairro;

        /// <summary>
        /// 326-334 Cep
        /// </summary>
        [FieldFixedLength( 8 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string Cep;

        /// <summary>
        /// 334-349 Cidade
        /// </summary>
        [FieldFixedLength( 15 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Cidade;

        /// <summary>
        /// 349-351 UF
        /// </summary>
        [FieldFixedLength( 2 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Estado;

        /// <summary>
        /// 351-381 Nome Sacador / Avalista
        /// </summary>
        [FieldFixedLength( 30 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string SacadorAvalistaEComplemento;

        /// <summary>
        /// 381-385 Brancos
        /// </summary>
        [FieldFixedLength( 4 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Brancos2;

        /// <summary>
        /// 385-391 Brancos
        /// </summary>
        [FieldFixedLength( 6 )]
        [FieldAlign( AlignMode.Left, ' ' )]
        public string Brancos3;

        /// <summary>
        /// 391-393 Dias Para Protesto
        /// </summary>
        [FieldFixedLength( 2 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string DiasParaProtesto;

        /// <summary>
        /// Currency code at 393-394, the single character between DiasParaProtesto and the record
        /// sequence. Removing it would shift SequencialArquivo left and break the 400-character
        /// total.
        /// </summary>
        [FieldFixedLength( 1 )]
        [FieldAlign( AlignMode.Left, '0' )]
        public string Moeda;

        /// <summary>
        /// 394-400 Número Sequencial do Registro
        /// </summary>
        [FieldFixedLength( 6 )]
        [FieldAlign( AlignMode.Right, '0' )]
        public string SequencialArquivo;
    }
}
