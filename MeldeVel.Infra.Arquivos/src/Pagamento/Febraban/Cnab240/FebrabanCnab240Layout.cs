/*
 * Describes one bank file layout for payments, labelled in its own text as the Febraban CNAB 240
 * standard with PIX. It exposes the layout's identity, the codes and country it applies to, its
 * layout type, and three lookup tables keyed by short string codes. ObterFinalidades maps purpose
 * codes to text. ObterOcorrencias and ObterSituacaoDasOcorrencias share the same occurrence codes:
 * the first gives each code's description and the second its status as an int. A code read from a
 * return file can therefore be looked up in both. Every member builds its value on each access
 * from literals, so there is no shared state and no call order to respect.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240
{
	/// <summary>
	/// Implements both ILayoutDePagamento and ILayoutBancario but declares no fields or
	/// constructor. Every instance behaves the same, and any number can be created or shared
	/// without coordination. Each member returns either a literal or a collection built fresh on
	/// that call.
	/// </summary>
	public class FebrabanCnab240Layout : ILayoutDePagamento, ILayoutBancario
	{
		/// <summary>
		/// Returned unchanged on every read. As a literal it cannot vary per instance, per code in
		/// CodigosDeBanco, or per country.
		/// </summary>
		public string CodigoDoLayout => "999_CNAB240";

		/// <summary>
		/// Free text that mentions PIX, which agrees with PixImplementado always returning true.
		/// Editing one without the other would leave the description and the flag saying different
		/// things.
		/// </summary>
		public string DescricaoDoLayout
			=> "Febraban Padrao CNAB 240 com PIX";

		/// <summary>
		/// The expression body builds a new list on every get. A caller that adds, removes or sorts
		/// entries only changes its own copy, and the next read again yields these ten entries in
		/// this order. The entries are three-character strings rather than numbers so that leading
		/// zeros survive: "004" would become 4 as an int and no longer match a zero-padded code of
		/// the same value.
		/// </summary>
		public List<string> CodigosDeBanco
			=> new List<string>(){
				"084",
				"633",
				"336",
				"224",
				"004",
				"376",
				"136",
				"037",
				"208",
				"133"
			};

		/// <summary>
		/// Like CodigosDeBanco, a fresh one-element list is built on each read. Mutating the result
		/// never changes what later reads return.
		/// </summary>
		public List<string> Paises
			=> new List<string>() { "BR" };

		/// <summary>
		/// Reads an enum member and turns it into an int through the To&lt;int&gt;() extension
		/// imported from MeldeVel.Infra.Tipos.Extensoes. The conversion runs on every access
		/// because the property is expression-bodied. Callers receive a plain int, so they compare
		/// it against the enum converted the same way rather than against the enum itself.
		/// </summary>
		public int TipoLayout
			=> EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

		/// <summary>
		/// Has a getter only and always returns true, so the flag cannot be switched off per
		/// instance.
		/// </summary>
		public bool PixImplementado { get { return true; } }

		/// <summary>
		/// Allocates and returns a new dictionary on each call, so callers may add or remove
		/// entries without affecting later calls. It holds 17 keys: two-digit strings "01" through
		/// "13" and "16" through "19". "14" and "15" are not keys, so reading them with the indexer
		/// throws KeyNotFoundException; TryGetValue reports false instead. For example, key "06"
		/// yields "Pagamento de Salários" followed by trailing spaces.
		/// </summary>
		public Dictionary<string, string> ObterFinalidades()
		{
			// Each description is right-padded with spaces to a common column width, so trim the
			// value before showing or comparing it. A collection initializer calls Add for each
			// pair. A duplicated key would therefore throw ArgumentException when this method
			// runs, not when the code compiles.
			Dictionary<string, string> _dicFinalidades
				= new Dictionary<string, string>(){
					{ "01", "Crédito em Conta                                           " },
					{ "02", "Pagamento de Aluguel/Condomínio                            " },
					{ "03", "Pagamento de Duplicata/Títulos                             " },
					{ "04", "Pagamento de Dividendos                                    " },
					{ "05", "Pagamento de Mensalidade Escolar                           " },
					{ "06", "Pagamento de Salários                                      " },
					{ "07", "Pagamento a Fornecedores                                   " },
					{ "08", "Operações de Câmbios/Fundos/Bolsa de Valores               " },
					{ "09", "Repasse de Arrecadação/Pagamento de Tributos               " },
					{ "10", "Transferência Internacional em Real                        " },
					{ "11", "DOC para Poupança                                          " },
					{ "12", "DOC para Depósito Judicial                                 " },
					{ "13", "Outros                                                     " },
					{ "16", "Pagamento de bolsa auxílio                                 " },
					{ "17", "Remuneração à cooperado                                    " },
					{ "18", "Pagamento de honorários                                    " },
					{ "19", "Pagamento de prebenda (Remuneração a padres e sacerdotes)  " }
		};

			// Nothing is cached. Each call pays for building all 17 entries again and hands the
			// caller an instance no one else holds.
			return _dicFinalidades;
		}

		/// <summary>
		/// Builds a new dictionary per call from two-character occurrence codes to descriptions.
		/// Keys are the digits "00" to "03", followed by letter-led families: "AA" to "AZ", "BA" to
		/// "BS", "CA" to "CP", "HA" to "HZ", then "H1" to "H5", "H7", "H8", "IA" to "IR", "TA",
		/// "YA" to "YF" and "ZA" to "ZK". Matching is ordinal and case-sensitive, so "ag" misses
		/// while "AG" returns "Agência/Conta Corrente/DV Inválido" plus padding. A code not listed
		/// makes the indexer throw KeyNotFoundException.
		/// </summary>
		public Dictionary<string, string> ObterOcorrencias()
		{
			// Values are padded with trailing spaces to one shared width, so trim before display.
			// When adding a code, add the same key to ObterSituacaoDasOcorrencias. At present the
			// two key sets are identical, and a code present in only one of them would make a
			// lookup in the other throw KeyNotFoundException. A repeated key here throws
			// ArgumentException when the method runs.
			Dictionary<string, string> _dicOcorrencias
				= new Dictionary<string, string>() {
					{"00","Crédito ou Débito Efetivado                                                   "},
					{"01","Insuficiência de Fundos - Débito Não Efetuado                                 "},
					{"02","Crédito ou Débito Cancelado pelo Pagador/Credor                               "},
					{"03","Débito Autorizado pela Agência - Efetuado                                     "},
					{"AA","Controle Inválido                                                             "},
					{"AB","Tipo de Operação Inválido                                                     "},
					{"AC","Tipo de Serviço Inválido                                                      "},
					{"AD","Forma de Lançamento Inválida                                                  "},
					{"AE","Tipo/Número de Inscrição Inválido                                             "},
					{"AF","Código de Convênio Inválido                                                   "},
					{"AG","Agência/Conta Corrente/DV Inválido                                            "},
					{"AH","Nº Seqüencial do Registro no Lote Inválido                                    "},
					{"AI","Código de Segmento de Detalhe Inválido                                        "},
					{"AJ","Tipo de Movimento Inválido                                                    "},
					{"AK","Código da Câmara de Compensação do Banco Favorecido/Depositário Inválido      "},
					{"AL","Código do Banco Favorecido, Instituição de Pagamento ou Depositário Inválido  "},
					{"AM","Agência Mantenedora da Conta Corrente do Favorecido Inválida                  "},
					{"AN","Conta Corrente/DV/Conta de  Pagamento do Favorecido Inválido                  "},
					{"AO","Nome do Favorecido Não Informado                                              "},
					{"AP","Data Lançamento Inválido                                                      "},
					{"AQ","Tipo/Quantidade da Moeda Inválido                                             "},
					{"AR","Valor do Lançamento Inválido                                                  "},
					{"AS","Aviso ao Favorecido - Identificação Inválida                                  "},
					{"AT","Tipo/Número de Inscrição do Favorecido Inválido                               "},
					{"AU","Logradouro do Favorecido Não Informado                                        "},
					{"AV","Nº do Local do Favorecido Não Informado                                       "},
					{"AW","Cidade do Favorecido Não Informada                                            "},
					{"AX","CEP/Complemento do Favorecido Inválido                                        "},
					{"AY","Sigla do Estado do Favorecido Inválida                                        "},
					{"AZ","Código/Nome do Banco Depositário Inválido                                     "},
					{"BA","Código/Nome da Agência Depositária Não Informado                              "},
					{"BB","Seu Número Inválido                                                           "},
					{"BC","Nosso Número Inválido                                                         "},
					{"BD","Inclusão Efetuada com Sucesso                                                 "},
					{"BE","Alteração Efetuada com Sucesso                                                "},
					{"BF","Exclusão Efetuada com Sucesso                                                 "},
					{"BG","Agência/Conta Impedida Legalmente                                             "},
					{"BH","Empresa não pagou salário                                                     "},
					{"BI","Falecimento do mutuário                                                       "},
					{"BJ","Empresa não enviou remessa do mutuário                                        "},
					{"BK","Empresa não enviou remessa no vencimento                                      "},
					{"BL","Valor da parcela inválida                                                     "},
					{"BM","Identificação do contrato inválida                                            "},
					{"BN","Operação de Consignação Incluída com Sucesso                                  "},
					{"BO","Operação de Consignação Alterada com Sucesso                                  "},
					{"BP","Operação de Consignação Excluída com Sucesso                                  "},
					{"BQ","Operação de Consignação Liquidada com Sucesso                                 "},
					{"BR","Reativação Efetuada com Sucesso                                               "},
					{"BS","Suspensão Efetuada com Sucesso                                                "},
					{"CA","Código de Barras - Código do Banco Inválido                                   "},
					{"CB","Código de Barras - Código da Moeda Inválido                                   "},
					{"CC","Código de Barras - Dígito Verificador Geral Inválido                          "},
					{"CD","Código de Barras - Valor do Título Inválido                                   "},
					{"CE","Código de Barras -  Campo Livre Inválido                                      "},
					{"CF","Valor do Documento Inválido                                                   "},
					{"CG","Valor do Abatimento Inválido                                                  "},
					{"CH","Valor do Desconto Inválido                                                    "},
					{"CI","Valor de Mora Inválido                                                        "},
					{"CJ","Valor da Multa Inválido                                                       "},
					{"CK","Valor do IR Inválido                                                          "},
					{"CL","Valor do ISS Inválido                                                         "},
					{"CM","Valor do IOF Inválido                                                         "},
					{"CN","Valor de Outras Deduções Inválido                                             "},
					{"CO","Valor de Outros Acréscimos Inválido                                           "},
					{"CP","Valor do INSS Inválido                                                        "},
					{"HA","Lote Não Aceito                                                               "},
					{"HB","Inscrição da Empresa Inválida para o Contrato                                 "},
					{"HC","Convênio com a Empresa Inexistente/Inválido para o Contrato                   "},
					{"HD","Agência/Conta Corrente da Empresa Inexistente/Inválido para o Contrato        "},
					{"HE","Tipo de Serviço Inválido para o Contrato                                      "},
					{"HF","Conta Corrente da Empresa com Saldo Insuficiente                              "},
					{"HG","Lote de Serviço Fora de Seqüência                                             "},
					{"HH","Lote de Serviço Inválido                                                      "},
					{"HI"," Arquivo não aceito                                                           "},
					{"HJ","Tipo de Registro Inválido                                                     "},
					{"HK","Código Remessa / Retorno Inválido                                             "},
					{"HL","Versão de layout inválida                                                     "},
					{"HM","Mutuário não identificado                                                     "},
					{"HN","Tipo do beneficio não permite empréstimo                                      "},
					{"HO","Beneficio cessado/suspenso                                                    "},
					{"HP","Beneficio possui representante legal                                          "},
					{"HQ","Beneficio é do tipo PA (Pensão alimentícia)                                   "},
					{"HR","Quantidade de contratos permitida excedida                                    "},
					{"HS","Beneficio não pertence ao Banco informado                                     "},
					{"HT","Início do desconto informado já ultrapassado                                  "},
					{"HU","Número da parcela inválida                                                    "},
					{"HV","Quantidade de parcela inválida                                                "},
					{"HW","Margem consignável excedida para o mutuário dentro do prazo do contrato       "},
					{"HX","Empréstimo já cadastrado                                                      "},
					{"HY","Empréstimo inexistente                                                        "},
					{"HZ","Empréstimo já encerrado                                                       "},
					{"H1","Arquivo sem trailer                                                           "},
					{"H2","Mutuário sem crédito na competência                                           "},
					{"H3","Não descontado – outros motivos                                               "},
					{"H4","Retorno de Crédito não pago                                                   "},
					{"H5","Cancelamento de empréstimo retroativo  `H6` = Outros Motivos de Glosa         "},
					{"H7","Margem consignável excedida para o mutuário acima do prazo do contrato        "},
					{"H8","Mutuário desligado do empregador ‘H9’ = Mutuário afastado por licença         "},
					{"IA","Primeiro nome do mutuário diferente do primeiro nome do movimento do censo ou "},
					{"IB","Benefício suspenso/cessado pela APS ou Sisobi                                 "},
					{"IC","Benefício suspenso por dependência de cálculo                                 "},
					{"ID","Benefício suspenso/cessado pela inspetoria/auditoria                          "},
					{"IE","Benefício bloqueado para empréstimo pelo beneficiário                         "},
					{"IF","Benefício bloqueado para empréstimo por TBM                                   "},
					{"IG","Benefício está em fase de concessão de PA ou desdobramento                    "},
					{"IH","Benefício cessado por óbito                                                   "},
					{"II","Benefício cessado por fraude                                                  "},
					{"IJ","Benefício cessado por concessão de outro benefício                            "},
					{"IK","Benefício cessado: estatutário transferido para órgão de origem               "},
					{"IL","Empréstimo suspenso pela APS                                                  "},
					{"IM","Empréstimo cancelado pelo banco                                               "},
					{"IN","Crédito transformado em PAB                                                   "},
					{"IO","Término da consignação foi alterado                                           "},
					{"IP","Fim do empréstimo ocorreu durante período de suspensão ou concessão           "},
					{"IQ","Empréstimo suspenso pelo banco                                                "},
					{"IR","Não averbação de contrato – quantidade de parcelas/competências informadas    "},
					{"TA","Lote Não Aceito - Totais do Lote com Diferença                                "},
					{"YA","Título Não Encontrado                                                         "},
					{"YB","Identificador Registro Opcional Inválido                                      "},
					{"YC","Código Padrão Inválido                                                        "},
					{"YD","Código de Ocorrência Inválido                                                 "},
					{"YE","Complemento de Ocorrência Inválido                                            "},
					{"YF","Alegação já Informada Observação: As ocorrências iniciadas com                "},
					{"ZA","Agência / Conta do Favorecido Substituída                                     "},
					{"ZB","Divergência entre o primeiro e último nome do beneficiário versus primeiro e ú"},
					{"ZC","Confirmação de Antecipação de Valor                                           "},
					{"ZD","Antecipação parcial de valor                                                  "},
					{"ZE","Título bloqueado na base                                                      "},
					{"ZF","Sistema em contingência – título valor maior que referência                   "},
					{"ZG","Sistema em contingência – título vencido                                      "},
					{"ZH","Sistema em contingência – título indexado                                     "},
					{"ZI","Beneficiário divergente                                                       "},
					{"ZJ","Limite de pagamentos parciais excedido                                        "},
					{"ZK","Boleto já liquidado                                                           "}
				};
			// Returns the freshly built instance. Callers may modify it without changing what the
			// next call returns.
			return _dicOcorrencias;
		}

		/// <summary>
		/// Maps the same occurrence codes used by ObterOcorrencias to a status stored as an int.
		/// Exactly four codes differ from the default: "00" and "03" map to Liquidado, and "BD" and
		/// "BE" map to Agendado. Every other key maps to Rejeitado. For example, a return line
		/// carrying "AG" resolves to Rejeitado here and to its text in ObterOcorrencias. "BD"
		/// resolves to Agendado, and "00" to Liquidado.
		/// </summary>
		public Dictionary<string, int> ObterSituacaoDasOcorrencias()
		{
			// Each status is stored already converted with To<int>(), so consumers must compare
			// against SituacaoDaOcorrenciaEnum values converted the same way. Every key here is
			// also a key of ObterOcorrencias and the reverse, which lets a caller look a code up
			// in both without one lookup failing while the other succeeds. The trailing comma
			// after the last pair is permitted by the collection initializer syntax.
			Dictionary<string, int> _dicSituacaoDasOcorrencia
				= new Dictionary<string, int> {
					{ "00", SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
					{ "01", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "02", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "03", SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
					{ "AA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AU", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AV", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AW", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AX", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AY", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "AZ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "BA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "BB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "BC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "BD", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
					{ "BE", SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
					{ "BF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "BG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "BH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "BI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "BJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "BK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "BL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "BM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "BN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "BO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "BP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "BQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "BR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "BS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "CA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "CB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "CC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "CD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "CE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "CF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "CG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "CH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "CI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "CJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "CK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "CL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "CM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "CN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "CO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "CP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HS", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HT", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HU", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HV", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HW", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HX", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HY", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "HZ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "H1", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "H2", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "H3", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "H4", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "H5", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "H7", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "H8", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "IA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "IB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "IC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "ID", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "IE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "IF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "IG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "IH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "II", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "IJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "IK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "IL", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "IM", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "IN", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "IO", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "IP", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "IQ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "IR", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "TA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "YA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "YB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "YC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "YD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "YE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "YF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "ZA", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "ZB", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "ZC", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "ZD", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "ZE", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "ZF", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "ZG", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "ZH", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "ZI", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "ZJ", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
					{ "ZK", SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
				};
			// Returns a new dictionary on each call. Nothing is kept between calls, so repeated
			// lookups in a loop are cheaper if the caller holds on to one result.
			return _dicSituacaoDasOcorrencia;

		}
	}

}
