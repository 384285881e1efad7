namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Peru.Cbplp1024.Registros
{
	using System;
	using FileHelpers;

	using MeldeVel.Infra.Arquivos.Conversores;

	/// <summary>
	/// FileHelpers reads these fields in declaration order. The sum of the widths determines how
	/// the 1024-character PAY line is split, so inserting, removing or resizing a field shifts all
	/// that follow it.
	/// </summary>
	[FixedLengthRecord]
	public class PayRecordCbplp1024
	{
		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 10, posição 4 a 16.</para>
		/// <para>Número código do cliente atribuído pelo banco.</para>
		/// <para>O cliente deve fornecer o número assignado pelo banco no campo 1 do registro tipo HDR.</para>
		/// </summary>
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroContaCliente;

		/// <summary>
		/// <para>Posição: Data, tamanho 6, posição 17 a 22.</para>
		/// <para>Data e hora que o pagamento será transmitido, formato YYMMDD. </para>
		/// <para>“0” é valor aceitável, o pagamento será transmitido no próximo horário comercial do banco.</para>
		/// <para>Esta data deverá ser (de 1 a 5) dias úteis após a data no campo referência do registro tipo HDR (para dar tempo do Banco para processar por cada País).</para>
		/// <para>A data atual será utilizada caso o tempo máximo seja exceeddo.</para>
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(ConverterKind.Date, "yyMMdd")]
		public DateTime DataPagamento;

		/// <summary>
		/// <para>Posição: Numérico, tamanho 3, posição 23 a 25.</para>
		/// <para>Tipo de código do cliente.</para>
		/// <para>Valor: “280”.</para>
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoTransacao;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 15, posição 26 a 40.</para>
		/// <para>1-583-2382030123456</para>
		/// <para>O CITIBANK removerá os primeiros 7 dígitos (Prefixo + Sufixo), o resto é repassado ao campo VAN no arquivo CCR, essa opção é à vontade do cliente.</para>
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string SuasReferencias;

		/// <summary>
		/// <para>Posição: Numérico, tamanho 8, posição 41 a 48.</para>
		/// <para>Número sequencial dos registros no arquivo, este é único.</para>
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroSequencial;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 20.</para>
		/// <para>Identificação do beneficiário.</para>
		/// </summary>
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string IdentificacaoBeneficiario;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 3.</para>
		/// <para>Moeda em padrão ISO.</para>
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Moeda;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 20, posição 58 a 77.</para>
		/// </summary>
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string IdBeneficiario;

		/// <summary>
		/// <para>Posição: Decimal, tamanho 15, posição 78 a 92.</para>
		/// <para>Valor a ser transmitido.</para>
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorTotalTransacao;

		/// <summary>
		/// <para>Posição: Data, tamanho 6, posição 93 a 98.</para>
		/// <para>Formato YYMMDD.</para>
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(ConverterKind.Date, "yyMMdd")]
		public DateTime DataVencimento;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 35, posição 99 a 133.</para>
		/// <para>Campo reservado para uso Futuro.</para>
		/// </summary>
		[FieldFixedLength(35)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Detalhes1;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 35, posição 134 a 168.</para>
		/// <para>Campo reservado para uso Futuro.</para>
		/// </summary>
		[FieldFixedLength(35)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Detalhes2;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 35, posição 169 a 203.</para>
		/// <para>Campo reservado para uso Futuro.</para>
		/// </summary>
		[FieldFixedLength(35)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Detalhes3;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 35, posição 204 a 238.</para>
		/// <para>Campo reservado para uso Futuro.</para>
		/// </summary>
		[FieldFixedLength(35)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Detalhes4;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 2, posição 239 a 240.</para>
		/// <para>Tipo de Documento: Coluna "Pagamento" do campo.</para>
		/// <para>"Third Party/Forma de Chamada" na aba de "Documentos & Campos" a ser enviado.</para>
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDocumento;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 2, posição 241 a 242.</para>
		/// <para>Tipo de espécie de documento: Valor “01' CTA CTE'.</para>
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoDeContaCliente;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 80, posição 243 a 322.</para>
		/// <para>Nome do Beneficiario. Coluna "Beneficiário" do campo</para>
		/// <para>"Third Party/Forma de Chamada" na aba de "Documentos & Campos" a ser enviado.</para>
		/// </summary>
		[FieldFixedLength(80)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeBeneficiario;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 35, posição 323 a 357</para>
		/// <para>Endereço do Beneficiario.  Coluna "Beneficiário" do campo</para>
		/// <para>"Third Party/Forma de Chamada" na aba de "Documentos & Campos" a ser enviado.</para>
		/// </summary>
		[FieldFixedLength(35)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string EnderecoBeneficiario;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 35, posição 358 a 392</para>
		/// <para>Endereço do Beneficiario.  Coluna "Beneficiário" do campo</para>
		/// <para>"Third Party/Forma de Chamada" na aba de "Documentos & Campos" a ser enviado.</para>
		/// </summary>
		[FieldFixedLength(35)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string EnderecoComplementoBeneficiario;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 15, posição 393 a 407</para>
		/// <para>Cidade do Beneficiário.  Coluna "Beneficiário" do campo</para>
		/// <para>"Third Party/Forma de Chamada" na aba de "Documentos & Campos" a ser enviado.</para>
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CidadeBeneficiario;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 2, posição 408 a 409</para>
		/// <para>Estado do Beneficiário.  Coluna "Beneficiário" do campo</para>
		/// <para>"Third Party/Forma de Chamada" na aba de "Documentos & Campos" a ser enviado.</para>
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string EstadoBeneficiario;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 12, posição 410 a 421</para>
		/// <para>Código Postal do Beneficiário.  Coluna "Beneficiário" do campo</para>
		/// <para>"Third Party/Forma de Chamada" na aba de "Documentos & Campos" a ser enviado.
		/// Intl: “Código Postal” caso em branco, envie “0”.</para>
		/// </summary>
		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoPostalBeneficiario;

		/// <summary>
		/// <para>Posição: Numérico, tamanho 16, posição 422 a 437</para>
		/// <para>Número de telefone amarrado ao Beneficiário.  "+" longitude do país (Ex: México + 52", Colômbia + 57", "Venezuela + 58")</para>
		/// </summary>
		[FieldFixedLength(16)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroTelefoneBeneficiario;

		/// <summary>
		/// <para>Posição: Numérico, tamanho 3, posição 438 a 440</para>
		/// <para>Código do banco do beneficiário, incluindo código do país (Chile: “888” México: “998” Peru: “997”)</para>
		/// <para>Códigos de banco de Chile, Colômbia, México, Peru e Venezuela deverão ser ABA (FED aceita).</para>
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoBancoBeneficiario;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 8, posição 441 a 448</para>
		/// <para>Agência do Beneficiario.</para>
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AgenciaBeneficiario;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 35, posição 449 a 483</para>
		/// <para>Conta do Beneficiario.</para>
		/// </summary>
		[FieldFixedLength(35)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ContaBeneficiario;
		/// <summary>
		/// <para>Posição: Numérico, tamanho 2, posição 484 a 485</para>
		/// <para>Tipo de Conta do Beneficiário, se não abrir e nação Mexicana envie "10".</para>
		/// <para>Para Contabilidade, envie o código de tipo de conta Contábil somente caso</para>
		/// <para>envie campos de Controle Contábil. Intl: Não necessario exceto México e Peru</para>
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeContaBeneficiario;
		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 30, posição 486 a 515</para>
		/// <para>Endereço do Banco do Beneficiário: Endereço do Banco do Beneficiário.</para>
		/// <para>Envie o endereço do Banco do Beneficiário caso não seja um banco padrão ABA.</para>
		/// </summary>
		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string EnderecoBancoDoBeneficiario;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 2, posição 516 a 517</para>
		/// <para>Campo reservado para uso futuro.</para>
		/// <para>Intl: Campo RESERVADO (País).</para>
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoEntidadeNoMexico;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 3, posição 518 a 520</para>
		/// <para>Campo reservado para uso futuro.</para>
		/// <para>Intl: Campo RESERVADO (Branco).</para>
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroLocalizacaoNoMexico;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 14, posição 521 a 534</para>
		/// <para>Campo reservado para uso futuro.</para>
		/// <para>Intl: Campo RESERVADO (Branco).</para>
		/// </summary>
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoLugarNoMexico;

		/// <summary>
		/// <para>Posição: Numérico, tamanho 3, posição 535 a 537</para>
		/// <para>Campo reservado para uso futuro.</para>
		/// <para>Intl: Campo RESERVADO (Branco).</para>
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDaContaNoMexico;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 19, posição 538 a 556</para>
		/// <para>Campo reservado para uso futuro.</para>
		/// <para>Intl: Campo RESERVADO (Branco).</para>
		/// </summary>
		[FieldFixedLength(19)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDaContaNoMexico;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 16, posição 557 a 572</para>
		/// <para>Número do Fax.  “+” código de país. (México + 52, Colômbia + 57, Venezuela + 58).</para>
		/// </summary>
		[FieldFixedLength(16)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroFaxBeneficiario;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 20, posição 573 a 592.</para>
		/// <para>Nome da persona no Fax do Beneficiário. Se o destino for um Fax, este campo deve ser preenchido.</para>
		/// </summary>
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeFaxBeneficiario;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 15, posição 593 a 607.</para>
		/// <para>Nome do Departamento no Fax do Beneficiário. Se o destino for um Fax, este campo deve ser preenchido.</para>
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DepartamentoFaxBeneficiario;

		/// <summary>
		/// <para>Posição: Numérico, tamanho 10, posição 608 a 617.</para>
		/// <para>Campo reservado para uso futuro.</para>
		/// <para>Intl: Campo RESERVADO caso em branco, envie “0”.</para>
		/// </summary>
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ContaCitibank;

		/// <summary>
		/// <para>Posição: Numérico, tamanho 2, posição 618 a 619.</para>
		/// <para>Campo reservado para uso futuro.</para>
		/// <para>Intl: Campo RESERVADO caso em branco, envie “0”.</para>
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeContaCitibank;

		/// <summary>
		/// <para>Posição: Numérico, tamanho 3, posição 620 a 622.</para>
		/// <para>Campo reservado para uso futuro.</para>
		/// <para>Intl: Campo RESERVADO caso em branco, envie “0”.</para>
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LocalDePagamento;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 50, posição 623 a 672</para>
		/// <para>Campo reservado para uso futuro.</para>
		/// <para>Intl: Campo RESERVADO caso em branco, envie “0”.</para>
		/// </summary>
		[FieldFixedLength(50)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string IdPagamento;

		/// <summary>
		/// <para>Posição: Numérico, tamanho 5, posição 673 a 677</para>
		/// <para>Código do Ativo necessário somente se ativo for chileno.</para>
		/// </summary>
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDoAtivoNoChile;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 50, posição 678 a 727.</para>
		/// <para>Campo E-mail do cliente</para>
		/// </summary>
		[FieldFixedLength(50)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string EmailBeneficiario;

		/// <summary>
		/// <para>Posição: Valor, tamanho 15, posição 728 a 742.</para>
		/// <para>Campo reservado para uso futuro.</para>
		/// <para>Intl: Campo RESERVADO, caso em branco, envie “0”.</para>
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorMaximoDoPagamento;

		/// <summary>
		/// <para>Posição: Numérico, tamanho 1, posição 743.</para>
		/// <para>Campo reservado para uso futuro.</para>
		/// <para>Intl: Campo RESERVADO, caso em branco, envie “0”.</para>
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeAtualizacao;

		/// <summary>
		/// <para>Posição: Numérico, tamanho 11 posição 744 a 754.</para>
		/// <para>Campo reservado para uso futuro.</para>
		/// <para>Intl: Campo RESERVADO, caso em branco, envie “0”.</para>
		/// </summary>
		[FieldFixedLength(11)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDaTransferencia;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 1, posição 755.</para>
		/// <para>Campo reservado para uso futuro.</para>
		/// <para>Envie “Y” caso deseje que um cheque seja impresso.</para>
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string BandeiraDeChequeImpressa;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 28, posição 756 a 783.</para>
		/// <para>Campo reservado para uso futuro.</para>
		/// <para>Envie nome do banco do correspondente caso a Bandeira Seja “Y” no campo BANDEIRACHEQUE.</para>
		/// </summary>
		[FieldFixedLength(28)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string BandeiraPagamentoCorrespondente;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 227, posição 784 a 1024.</para>
		/// <para>Reservado para uso futuro. Alinhado à esquerda e completado com brancos.</para>
		/// </summary>
		[FieldFixedLength(227)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		/// <summary>
		/// <para>Posição: Alfanumérico, tamanho 3, posição 1 a 3.</para>
		/// <para>Registro tipo PAY: Valor “PAY”, identifica tipo do registro</para>
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoRegistro = "PAY";

		/// <summary>
		/// <para> Posição: Numérico, tamanho 3, posição 1021 a 1023.</para>
		/// <para>Registro tipo PAY: Valor “604”, identifica o país do cliente.</para>
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroPaisCliente = "604";
	}
}
