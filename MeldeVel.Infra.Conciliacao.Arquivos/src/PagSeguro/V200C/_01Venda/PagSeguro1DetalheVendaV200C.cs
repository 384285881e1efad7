using System;

using FileHelpers;

using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V200C._01Venda
{
   /// <summary>
   /// Each sale line is parsed by field order, so every field's width and position must match the
   /// layout; moving or resizing a field shifts every field after it. AllowVariableLength lets a
   /// line shorter than the full width still be read.
   /// </summary>
   [FixedLengthRecord(FixedMode.AllowVariableLength)]
   public class PagSeguro1DetalheVendaV200C
   {
      /// <summary>
      /// The first character holds the record type; the selector sends only lines starting with "1"
      /// to this class.
      /// </summary>
      [FieldFixedLength(1)]
      [FieldAlign(AlignMode.Right, '0')]
      public string TipoDeRegistro;

      /// <summary>
      /// Identificador da Filial
      /// </summary>
      [FieldFixedLength(10)]
      [FieldAlign(AlignMode.Right, '0')]
      public string Estabelecimento;

      /// <summary>
      /// R1DATEVE / DataDaVenda
      /// Data em que a venda foi processada, ou em que o ajuste de venda foi realizado
      /// </summary>
      [FieldFixedLength(8)]
      [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
      public DateTime DataTransacao;

      /// <summary>
      /// R1VEAJDATA
      /// </summary>
      [FieldFixedLength(8)]
      [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
      public DateTime DataVendaAjuste;

      /// <summary>
      /// R1VEAJHORA
      /// </summary>
      [FieldFixedLength(6)]
      [FieldAlign(AlignMode.Right, '0')]
      public string HoraVendaAjuste;

      /// <summary>
      /// R1TIPOVENAJ 02-Ajuste de crédito 03-Ajuste de débito 05-Estorno 06-Venda
      /// </summary>
      [FieldFixedLength(2)]
      [FieldAlign(AlignMode.Right, '0')]
      public string TipoEvento;

      /// <summary>
      /// R1TPTRANSAC 01-Crédito à vista 02-Parcelado 04-Débito
      /// </summary>
      [FieldFixedLength(2)]
      [FieldAlign(AlignMode.Right, '0')]
      public string TipoTransacao;

      /// <summary>
      /// R1SERTERM
      /// Número de série do posto
      /// </summary>
      [FieldFixedLength(8)]
      [FieldAlign(AlignMode.Left, ' ')]
      public string SerieTerminal;

      /// <summary>
      /// R1REPODE
      /// O Código que está nessa coluna está sendo somente ilustrativo, Entretanto esse campo contém a informação do token utilizando na transação.
      /// Tipo: Alfanumérico
      /// </summary>
      [FieldFixedLength(32)]
      [FieldAlign(AlignMode.Left, ' ')]
      public string IdTransacao;

      /// <summary>
      /// R1OPERAMES
      /// Número do pedido definido pelo sistema do e-commerce ou código identificador de venda gerado pelo sistema da loja
      /// </summary>
      [FieldFixedLength(20)]
      [FieldAlign(AlignMode.Left, ' ')]
      public string NrPedido;

      /// <summary>
      /// R1VALBRUTO
      /// Valor Bruto da compra sem juros e antes do desconto
      /// Tipo: Numérico (13,2)
      /// </summary>
      [FieldFixedLength(13)]
      [FieldAlign(AlignMode.Right, '0')]
      [FieldConverter(typeof(Convert2Decimal))]
      public decimal VendaBruta;

      /// <summary>
      /// R1VALPRET
      /// Note que R1VALPRET será sempre maior que zero pois a soma das parcelas será o valor liquido da venda.
      /// Se a transação é a vista, total crédito e débito, então R1VALPRET = R1VALLIQ.
      /// Se a transação for parcelada o R1VALPRET será igual a soma de todas as parcelas da transação.
      /// Tipo: Numérico (13,2)
      /// </summary>
      [FieldFixedLength(13)]
      [FieldAlign(AlignMode.Right, '0')]
      [FieldConverter(typeof(Convert2Decimal))]
      public decimal ValorDaParcela;

      /// <summary>
      /// R1TIPOPAGTO
      /// Tipo: Alfanumérico
      /// </summary>
      [FieldFixedLength(1)]
      [FieldAlign(AlignMode.Left, ' ')]
      public string Pagamento;

      /// <summary>
      /// R1PLANO 00-A vista 04-Total crédito 05-Total débito Não horário de ponta 11-Administradora 12-Parcela com entrada 13-Sem entrada
      /// </summary>
      [FieldFixedLength(2)]
      [FieldAlign(AlignMode.Right, '0')]
      public string Plano;

      /// <summary>
      /// R1NUMPARC
      /// Tipo: Numérico
      /// </summary>
      [FieldFixedLength(2)]
      [FieldAlign(AlignMode.Right, '0')]
      public string NumeroParcela;

      /// <summary>
      /// R1QPARTRAD
      /// Tipo: Numérico
      /// </summary>
      [FieldFixedLength(2)]
      [FieldAlign(AlignMode.Right, '0')]
      public string Parcelas;

      /// <summary>
      /// R1DATAPACTO
      /// Data prevista que deverá ser depositada a venda do estabelecimento de acordo com o seu contrato
      /// </summary>
      [FieldFixedLength(8)]
      [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
      public DateTime PrevisaoPagamento;

      /// <summary>
      /// R1VALTXADM
      /// Tipo: Numérico (13,2)
      /// </summary>
      [FieldFixedLength(13)]
      [FieldAlign(AlignMode.Right, '0')]
      [FieldConverter(typeof(Convert2Decimal))]
      public decimal TaxaParcelaConprador;

      /// <summary>
      /// R1VALBOLETO
      /// Tipo: Numérico (13,2)
      /// </summary>
      [FieldFixedLength(13)]
      [FieldAlign(AlignMode.Right, '0')]
      [FieldConverter(typeof(Convert2Decimal))]
      public decimal TarifaBoletoComprador;

      /// <summary>
      /// R1VLORTRAN
      /// Valor de venda da transação
      /// Tipo: Numérico (13,2)
      /// </summary>
      [FieldFixedLength(13)]
      [FieldAlign(AlignMode.Right, '0')]
      [FieldConverter(typeof(Convert2Decimal))]
      public decimal ValorOrioginalTranacao;

      /// <summary>
      /// R1VLORESTAB
      /// Valor Bruto da compra sem juros e antes do desconto
      /// Tipo: Numérico (13,2)
      /// </summary>
      [FieldFixedLength(13)]
      [FieldAlign(AlignMode.Right, '0')]
      [FieldConverter(typeof(Convert2Decimal))]
      public decimal TaxaParcelaVendedor;

      /// <summary>
      /// R1VALTXDISC
      /// Tipo: Numérico (13,2)
      /// </summary>
      [FieldFixedLength(13)]
      [FieldAlign(AlignMode.Right, '0')]
      [FieldConverter(typeof(Convert2Decimal))]
      public decimal TaxaIntermediacao;

      /// <summary>
      /// R1VALTDISCA
      /// Tipo: Numérico (13,2)
      /// </summary>
      [FieldFixedLength(13)]
      [FieldAlign(AlignMode.Right, '0')]
      [FieldConverter(typeof(Convert2Decimal))]
      public decimal TarifaIntermediacao;

      /// <summary>
      /// R1VALBORECE
      /// tarifa de boleto recebo
      /// Tipo: Numérico (13,2)
      /// </summary>
      [FieldFixedLength(13)]
      [FieldAlign(AlignMode.Right, '0')]
      [FieldConverter(typeof(Convert2Decimal))]
      public decimal TarifaBoletoVendedor;

      /// <summary>
      /// R1VALREPASS
      /// Valor do Repasse Parceiro
      /// Tipo: Numérico (13,2)
      /// </summary>
      [FieldFixedLength(13)]
      [FieldAlign(AlignMode.Right, '0')]
      [FieldConverter(typeof(Convert2Decimal))]
      public decimal TaxaRepasseAplicacao;

      /// <summary>
      /// R1VALLIQ
      /// Tipo: Numérico (13,2)
      /// </summary>
      [FieldFixedLength(13)]
      [FieldAlign(AlignMode.Right, '0')]
      [FieldConverter(typeof(Convert2Decimal))]
      public decimal ValorLiquisoTransacao;

      /// <summary>
      /// R1STATUSPAG 01-Não Depositado 02-Depositado 03-Não Depositado Compensado 04-Devolução 05-Não Pago bandeira
      /// Tipo: Numérico
      /// </summary>
      [FieldFixedLength(2)]
      [FieldAlign(AlignMode.Right, '0')]
      public string StatusPagamento;

      /// <summary>
      /// R1FILLER
      /// Tipo: Alfanumérico (2)
      /// </summary>
      [FieldFixedLength(2)]
      [FieldAlign(AlignMode.Left, ' ')]
      public string Brancos;

      /// <summary>
      /// R1TIPOCARD
      /// 00-Visa Vale 01-Visa Débito 02-Visa Credito 03-Visa Electron 04-Mastercard Débito 05-Mastercard Crédito 06-Mastercard Maestro 07-Redecard Private Label 08-Amex Débito 09-Amex Crédito 10-Diners 11-Cabal Crédito 12-Cabal Débito 13-FacilCred Private Label 14-UatpBilhete 15-UatpCredito Outras
      /// 99-Não Identificado
      /// Tipo: Numérico
      /// </summary>
      [FieldFixedLength(2)]
      [FieldAlign(AlignMode.Right, '0')]
      public string MeioDePagamento;

      /// <summary>
      /// R1OPERATEF
      /// Tipo: Alfanumérico
      /// </summary>
      [FieldFixedLength(30)]
      [FieldAlign(AlignMode.Left, ' ')]
      public string NomeOperadoraBandeira;

      /// <summary>
      /// R1CAPOREAD
      /// Tipo: Alfanumérico
      /// </summary>
      [FieldFixedLength(2)]
      [FieldAlign(AlignMode.Left, ' ')]
      public string CanalEntrada;

      /// <summary>
      /// R1CODPROD
      /// Tipo: Numérico
      /// </summary>
      [FieldFixedLength(2)]
      [FieldAlign(AlignMode.Right, '0')]
      public string Leitor;

      /// <summary>
      /// R1METPERCV
      /// Tipo: Numérico
      /// </summary>
      [FieldFixedLength(2)]
      [FieldAlign(AlignMode.Right, '0')]
      public string MeioCaptura;

      /// <summary>
      /// R1NRECV
      /// Tipo: Alfanumérico
      /// </summary>
      [FieldFixedLength(32)]
      [FieldAlign(AlignMode.Left, ' ')]
      public string NumeroLogico;

      /// <summary>
      /// R1NRONSU
      /// Corresponde ao NSU da transação para comprar o valor apresentado pela e-rede. Por isso o preenchimento aqui receberá slash (/)
      /// Tipo: Alfanumérico
      /// </summary>
      [FieldFixedLength(11)]
      [FieldAlign(AlignMode.Left, ' ')]
      public string NumeroNsu;

      /// <summary>
      /// R1FILLB
      /// Tipo: Alfanumérico (03)
      /// </summary>
      [FieldFixedLength(3)]
      [FieldAlign(AlignMode.Left, ' ')]
      public string Brancos2;

      /// <summary>
      /// R1NUMDIF
      /// Primeiros seis dígitos do cartão
      /// Tipo: Numérico
      /// </summary>
      [FieldFixedLength(6)]
      [FieldAlign(AlignMode.Right, '0')]
      public string CartaoBin;

      /// <summary>
      /// R1NUMCART
      /// Quatro últimos dígitos do cartão
      /// Tipo: Numérico
      /// </summary>
      [FieldFixedLength(4)]
      [FieldAlign(AlignMode.Right, '0')]
      public string CartaoHolder;

      /// <summary>
      /// R1NRAUTOR
      /// Tipo: Numérico
      /// </summary>
      [FieldFixedLength(6)]
      [FieldAlign(AlignMode.Right, '0')]
      public string NumeroAutorizacao;

      /// <summary>
      /// R1CODVCV
      /// Indica o códido de validação da transação. Campo Alfanumérico que contém valores númericos
      /// Tipo: Alfanumérico (32)
      /// </summary>
      [FieldFixedLength(32)]
      [FieldAlign(AlignMode.Right, '0')]
      public string CodigoCvTransacao;

      /// <summary>
      /// R1FILLC
      /// Tipo: Alfanumérico (139)
      /// </summary>
      [FieldFixedLength(139)]
      [FieldAlign(AlignMode.Left, ' ')]
      public string UsoInternoPagSeguro;
   }
}
