/*
 * Maps one detail line of a CNAB 400 remittance file onto public fields that FileHelpers reads and
 * writes in declaration order, so moving a field moves its column. The widths add up to 400
 * characters, ending with the six-digit line sequence. Right alignment with '0' zero-fills numeric
 * text on the left, left alignment with ' ' space-fills text on the right, and dates use the
 * six-character ddMMyy pattern. Changing any width shifts every later column, so another width
 * must change to keep the 400 total.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUnicred.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoUnicredCob400Detalhe1
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeRegistro = "1";
        
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Agencia;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;
        
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;
        
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;
        
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoContrato;
        
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;
        
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;
        
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler1;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoMulta;
        
        /// <summary>
        /// Right alignment with '0' pads zeros on the left of the value.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorDaMulta;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoValorMora;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, 'N')]
        public string IdentificacaoTituloDescontavel;//  'T' - Título 'S' - Cobrança Sindical  'N' - Data de vencimento vindicada em cartório
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;
        
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
        
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;
        
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;
        
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler2;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoDesconto;
        
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Filler3;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoProtesto;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasParaProtesto;
        
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDaMora;
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;
        
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros3;
        
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;
        
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;
        
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;
        
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;
        
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bairro;
        
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;
        
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado;
        
        [FieldFixedLength(38)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalista;
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
