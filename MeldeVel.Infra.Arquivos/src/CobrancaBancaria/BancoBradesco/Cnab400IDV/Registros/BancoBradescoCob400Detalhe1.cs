using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400IDV.Registros
{
  /// <summary>
  /// Detail type 1 for sending slips. FileHelpers writes fields in declaration order, and the
  /// lengths add up to exactly 400 columns. Changing, adding or reordering a field shifts every
  /// column after it.
  /// </summary>
  [FixedLengthRecord]
  public class BancoBradescoCob400Detalhe1Indusval
  {
    /// <summary>
    /// Tipo de Registro.  FIXO 1
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "1";

    /// <summary>
    /// Posição: 002 a 003 01 - CPF, 02 – CNPJ
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoInscricaoEmpresa;

    /// <summary>
    /// Posição ’: 004 a 017 CPF/CNPJ da Empresa
    /// </summary>
    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string InscricaoDaEmpresa;

    /// <summary>
    /// Posição: 018 a 037 Código fornecido pelo Banco
    /// </summary>
    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Convenio;

    /// <summary>
    /// Posição: 038 a 062 Seu Número (Número do documento de cobrança)
    /// Para emissor do Bloqueto, recomendamos que seja preenchido da seguinte forma:
    /// Posição: 038 a 042 = Número da Filial
    /// Posição: 043 a 051 = Ano + Dígitos do Nosso Número
    /// Posição: 052 a 062 = Sequencial Identificador do cliente
    /// </summary>
    [FieldFixedLength(25)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string SeuNumero;

    /// <summary>
    /// Posição: 063 a 082 011-Nosso-Número (12 posições) Tamanho 20
    /// Para emissor do Bloqueto, recomendamos que seja preenchido da seguinte forma:
    /// Posição: 063 a 073 = Fixo Zeros
    /// Posição: 074 a 074 = Fixo Zero
    /// Posição: 075 a 081 = Número Sequencial de 7 posições
    /// Posição: 082 a 082 = Dígito de Controle
    /// </summary>
    [FieldFixedLength(20)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NossoNumero;

    /// <summary>
    /// Posição 083 a 107 Uso do Banco Snn 25 X 25
    /// </summary>
    [FieldFixedLength(25)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string UsoDoBanco;

    /// <summary>
    /// Posição: 108 a 108 = Fixo "4"
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, '4')]
    public string CodigoOperacao;

    /// <summary>
    /// Posição: 109 a 110 Identificação da Ocorrência
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string CodigoOcorrencia;

    /// <summary>
    /// Posição: 111 a 120 Número do documento
    /// </summary>
    [FieldFixedLength(10)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NumeroDoDocumento;

    /// <summary>
    /// Posição 121 a 126 (DDMMAA) Data de Vencimento do Título
    /// </summary>
    [FieldFixedLength(6)]
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    public DateTime DataVencimento;

    /// <summary>
    /// Posição 127 a 139 – Valor do título
    /// </summary>
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDoTitulo;


   // DIVERGE EM RELACAO AO CNAB 400
    /// <summary>
    /// Posição: 140 a 142 - Banco Cobrador
    /// </summary>
    [FieldFixedLength(3)]
    [FieldAlign(AlignMode.Right, '0')]
    public string BancoCobranca;

    /// <summary>
    /// Posição: 143 a 147 – Agencia Cobradora
    /// </summary>
    [FieldFixedLength(5)]
    [FieldAlign(AlignMode.Right, '0')]
    public string AgenciaCobradora;

    /// <summary>
    /// Posição: 148 a 149 - Especie do Documento
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Especie;

    /// <summary>
    /// Posição ’ 150 a 150 - Aceite
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Aceite;

    /// <summary>
    /// POsição: 151 a 156 –(DDMMAA) Data de emissão
    /// </summary>
    [FieldFixedLength(6)]
    [FieldConverter(ConverterKind.Date, "ddMMyy")]
    public DateTime DataEmissao;

    /// <summary>
    /// Posição: 157 a 158 – Instrução 1
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, '0')]
    public string Instrucao1;

    /// <summary>
    /// Posição: 159 a 160 – Instrução 2
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, '0')]
    public string Instrucao2;

    /// <summary>
    /// Posição: 161 a 161 - Zeros
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Left, '0')]
    public string Zeros1;

    /// <summary>
    /// Posição: 162 a 173 - Juros de 1 dia
    /// </summary>
    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(FiveDecimalsConverter))]
    public decimal TaxaMensalJuros;

    /// <summary>
   /// Posição: 174 a 179 – (DDMMAA)  Data limite para concessão de desconto
   /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataLimiteDesconto;
    
    /// <summary>
    /// Posição: 180 a 192 Valor do desconto
    /// </summary>
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDesconto;

    /// <summary>
    /// Posição: 193 a 205 Valor do IOF
    /// </summary>
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorIof;

    /// <summary>
    /// Posição 206 a 218 Valor do Abatimento
    /// </summary>
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorAbatimento;

    /// <summary>
    /// Posição: 219 a 220 – 01 – CPF, 02 – CNPJ
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoInscricaoPagador;

    /// <summary>
    /// Posição: 221 a 234 - 000000000000 – CPF, 00000000000000 - CNPJ
    /// </summary>
    [FieldFixedLength(14)]
    [FieldAlign(AlignMode.Right, '0')]
    public string InscricaoPagador;

    /// <summary>
    /// Posição ’ 235 a 274 – Nome do Pagador
    /// </summary>
    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NomePagador;

    /// <summary>
    /// Posição: 275 a 314 - Endereço Completo
    /// </summary>
    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Endereco;

    /// <summary>
    /// Posição: 315 a 326 - Bairro
    /// </summary>
    [FieldFixedLength(12)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Bairro;

    /// <summary>
    /// Posição: 327 a 334 - Cep
    /// </summary>
    [FieldFixedLength(8)]
    [FieldAlign(AlignMode.Right, '0')]
    public string Cep;

    /// <summary>
    /// Posição: 335 a 349 - Cidade
    /// </summary>
    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Cidade;

    /// <summary>
    /// Posição: 350 a 351 - Unidade federação
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Uf;

    /// <summary>
    /// Posição: 352 a 391 – Nome ou Endereço
    ///  Fora do layout: Preencher com complemento ou mensagem do Sacador Avalista 40 x 0
    /// </summary>
    [FieldFixedLength(40)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string SacadorAvalistaEComplemento;

    /// <summary>
    /// Posição: 392 a 393 Nr. de dias de protesto/ Layout/Zeros 2 posições
    /// Posição: 394 a 394 Layout Detalhe 1, Fim
    /// Posição: 395 a 400 Nr. Seqüencial de registro
    /// </summary>
    [FieldFixedLength(2)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DiasProtesto;

    /// <summary>
    /// Tipo de moeda, fixo 1, layout
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '1')]
    public string Moeda;

    /// <summary>
    /// Tipo Integer, Posição: 395 a 400
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialArquivo;
  }

  /// <summary>
  /// Detail type 2 with four 80-column message lines, a second and third discount, and account
  /// data. The lengths add up to 400 columns in declaration order.
  /// </summary>
  [FixedLengthRecord]
  public class BancoBradescoCob400Detalhe2Indusval
  {
      /// <summary>
      /// Tipo de Registro. FIXO 2
      /// </summary>
      [FieldFixedLength(1)]
      [FieldAlign(AlignMode.Right, '0')]
      public string TipoDeRegistro = "2";

    /// <summary>
    /// Posição: 002 – 081
    /// Para pagamento com placas leitoras óticas.
    /// </summary>
    [FieldFixedLength(80)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Mensagem1;

    /// <summary>
    /// Posição 082 – 161
    /// Para pagamento com placas leitoras óticas.
    /// </summary>
    [FieldFixedLength(80)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Mensagem2;

    /// <summary>
    /// Posição 162 – 241
    /// Para pagamento com placas leitoras óticas.
    /// </summary>
    [FieldFixedLength(80)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Mensagem3;

    /// <summary>
    /// Posição 242 – 321
    /// Para pagamento com placas leitoras óticas.
    /// </summary>
    [FieldFixedLength(80)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Mensagem4;

    /// <summary>
    /// 322 – 327 – 2° DESCONTO - DATA LIMITE
    /// Data limite para conceder 2° desconto
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataDesconto2;

    /// <summary>
    /// 328 – 340 – 2° DESCONTO - VALOR
    /// Valor do 2° desconto
    /// </summary>
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorDesconto2;

    /// <summary>
    /// 341 – 346 – 3° DESCONTO - DATA LIMITE
    /// Data limite para conceder 3° desconto
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string DataDesconto3;

      /// <summary>
      /// 347 – 359 – 3° DESCONTO - VALOR
      /// Valor do 3° desconto
      /// </summary>
      [FieldFixedLength(13)]
      [FieldAlign(AlignMode.Right, '0')]
      [FieldConverter(typeof(TwoDecimalsConverter))]
      public decimal ValorDesconto3;

      /// <summary>
      /// Posição: 360 a 366 Brancos
      /// </summary>
      [FieldFixedLength(7)]
      [FieldAlign(AlignMode.Left, ' ')]
      public string Brancos1;

      /// <summary>
      /// Posição 367 a 369 Nr. carteira/Dado Não Disponibilizado
      /// Caso a carteira possua mais de 2 posições, preencher com as 2 últimas.
      /// </summary>
      [FieldFixedLength(3)]
      [FieldAlign(AlignMode.Right, '0')]
      public string NumeroCarteira;

      /// <summary>
      /// Posição: 370 a 374 Agência do Cedente / Dado Não Disponibilizado
      /// </summary>
      [FieldFixedLength(5)]
      [FieldAlign(AlignMode.Right, '0')]
      public string Agencia;

      /// <summary>
      /// Posição: 375 a 381 Conta Corrente do Cedente / Dado Não Disponibilizado(7) brancos
      /// </summary>
      [FieldFixedLength(7)]
      [FieldAlign(AlignMode.Right, '0')]
      public string ContaCorrente;

      /// <summary>
      /// Posição: 382 a 382 Dígito Verificador da Agência e Conta Corrente
      /// Do Cedente (se 00 – caixa)
      /// </summary>
      [FieldFixedLength(1)]
      [FieldAlign(AlignMode.Left, ' ')]
      public string ContaCorrenteDigito;

      /// <summary>
      /// Posição: 383 a 394 Nosso Número, se campo numérico e > 11 NSI
      /// </summary>
      [FieldFixedLength(12)]
      [FieldAlign(AlignMode.Right, '0')]
      public string NossoNumero;

      /// <summary>
      /// Tipo Integer, Posição: 395 a 400
      /// </summary>
      [FieldFixedLength(6)]
      [FieldAlign(AlignMode.Right, '0')]
      public string SequencialArquivo;
  }

  /// <summary>
  /// Grava nota fiscal - danfe
  /// </summary>
  [FixedLengthRecord]
  public class BancoBradescoCob400Detalhe4Indusval
  {
    /// <summary>
    /// Tipo de Registro. FIXO 4
    /// </summary>
    [FieldFixedLength(1)]
    [FieldAlign(AlignMode.Right, '0')]
    public string TipoDeRegistro = "4";

    /// <summary>
    /// Posição: 002 a 016
    /// </summary>
    [FieldFixedLength(15)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string NotaFiscal;

    /// <summary>
    /// Posição: 017 a 029
    /// </summary>
    [FieldFixedLength(13)]
    [FieldAlign(AlignMode.Right, '0')]
    [FieldConverter(typeof(TwoDecimalsConverter))]
    public decimal ValorNota;

    /// <summary>
    /// Posição: 030 a 037 (DDMMAAAA)
    /// </summary>
    [FieldFixedLength(8)]
    [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
    public DateTime DataEmissao;

    /// <summary>
    /// Posição: 038 a 081
    /// </summary>
    [FieldFixedLength(44)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string ChaveAcesso;

    /// <summary>
    /// Posição: 082 a 394
    /// </summary>
    [FieldFixedLength(313)]
    [FieldAlign(AlignMode.Left, ' ')]
    public string Brancos;

    /// <summary>
    /// Posição: 395 a 400
    /// </summary>
    [FieldFixedLength(6)]
    [FieldAlign(AlignMode.Right, '0')]
    public string SequencialArquivo;
  }


}
