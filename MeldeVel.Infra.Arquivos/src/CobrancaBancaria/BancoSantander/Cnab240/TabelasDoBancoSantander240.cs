/*
 * Builds the Santander CNAB 240 table of bank occurrence codes, each with the boleto status it
 * leads to and, for some codes, a nested list of reason codes. OcorrenciaBancarias is the single
 * member here and overrides the TabelasDoBanco base; it takes no input and holds no state between
 * calls. Each entry pairs a two-digit Codigo string with a Descricao and a StatusTitulo derived
 * from StatusDeBoletoEnum. Reason codes only make sense inside their parent occurrence, because
 * the same code string means different things under different parents.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240 {
	/// <summary>
	/// Declara as tabelas comuns aos processamentos de remessa e retorno.
	/// </summary>
	public partial class TabelasDoBancoSantander240 : TabelasDoBanco {
		/// <summary>
		/// Retém as Ocorrências Bancárias possíveis.
		/// </summary>
		public override List<OcorrenciaBancaria> OcorrenciaBancarias() {
			// The whole table is one collection initializer, so a new list and new entry objects
			// are built on every call. Top-level codes run in ascending string order and each
			// appears once, from "01" up to "94". Codes are zero-padded two-character strings, so
			// a lookup that uses plain string equality must pass "06", not "6". Descriptions keep
			// the trailing spaces written in the literals, and their lengths vary between entries.
			// Any code that displays or compares them therefore gets those spaces as part of the
			// text.
			var ocorrenciaBancarias = new List<OcorrenciaBancaria> {
				new OcorrenciaBancaria{
					// Occurrence "01" maps straight to Rejeitado and sets no Motivos, so its
					// status comes from the top-level entry alone. Every StatusTitulo in this
					// table is formed the same way. The StatusDeBoletoEnum member is cast to int
					// and then passed through the To<int> extension, so the stored value follows
					// the enum's underlying numbers. Reordering or renumbering that enum changes
					// every status recorded here without any edit to this file. Entries without a
					// Motivos initializer leave that property at whatever OcorrenciaBancaria gives
					// it by default.
					Codigo = "01",
					Descricao = "Título não existe ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "02",
					Descricao = "Entrada confirmada                                          ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "03",
					Descricao = "Entrada rejeitada                                           ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
					Motivos = new List<OcorrenciaBancariaMotivo>{
						new OcorrenciaBancariaMotivo {
							// Reasons for occurrence "03" cover codes "01" through "65", then "72"
							// and "90". Every one of them carries Rejeitado, the same status as
							// the parent entry. The same code and description set appears again
							// under occurrences "26" and "30". Their entries differ only in
							// status: "26" also uses Rejeitado, while "30" uses NaoAlterar.
							// Editing one reason's text here does not update the copies under "26"
							// and "30"; each list is built separately and has to be changed by
							// hand.
							Codigo= "01",
							Descricao = "Código do banco invalido                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "02",
							Descricao = "Código do registro detalhe inválido                                         ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "03",
							Descricao = "Código do segmento invalido                                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "04",
							Descricao = "Código do movimento não permitido para carteira                             ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "05",
							Descricao = "código de movimento invalido                                                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "06",
							Descricao = "tipo/numero de inscrição do Beneficiário inválidos                          ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "07",
							Descricao = "agencia/conta/DV invalido                                                   ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "08",
							Descricao = "nosso numero invalido                                                       ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "09",
							Descricao = "nosso numero duplicado                                                      ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "10",
							Descricao = "carteira invalida                                                           ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "11",
							Descricao = "forma de cadastramento do titulo invalida Se desconto                       ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "12",
							Descricao = "tipo de documento invalido                                                  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "13",
							Descricao = "identificação da emissão do Boleto invalida                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "14",
							Descricao = "identificação da distribuição do Boleto invalida                            ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "15",
							Descricao = "características da cobrança incompatíveis                                   ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "16",
							Descricao = "data de vencimento invalida                                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "17",
							Descricao = "data de vencimento anterior a data de emissão                               ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "18",
							Descricao = "vencimento fora do prazo de operação                                        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "19",
							Descricao = "titulo a cargo de bancos correspondentes com vencimento inferior a xx dias  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "20",
							Descricao = "valor do título invalido                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "21",
							Descricao = "espécie do titulo invalida                                                  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "22",
							Descricao = "espécie não permitida para a carteira                                       ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "23",
							Descricao = "aceite invalido                                                             ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "24",
							Descricao = "Data de emissão inválida                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "25",
							Descricao = "Data de emissão posterior a data de entrada                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "26",
							Descricao = "Código de juros de mora inválido                                            ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "27",
							Descricao = "Valor/Taxa de juros de mora inválido                                        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "28",
							Descricao = "Código de desconto inválido                                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "29",
							Descricao = "Valor do desconto maior ou igual ao valor do título                         ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "30",
							Descricao = "Desconto a conceder não confere                                             ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "31",
							Descricao = "Concessão de desconto - já existe desconto anterior                         ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "32",
							Descricao = "Valor do IOF                                                                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "33",
							Descricao = "Valor do abatimento inválido                                                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "34",
							Descricao = "Valor do abatimento maior ou igual ao valor do título                       ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "35",
							Descricao = "Abatimento a conceder não confere                                           ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "36",
							Descricao = "Concessão de abatimento - já existe abatimento anterior                     ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "37",
							Descricao = "Código para protesto inválido 38  Prazo para protesto inválido              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "39",
							Descricao = "Pedido de protesto não permitido para o título                              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "40",
							Descricao = "Título com ordem de protesto emitida                                        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "41",
							Descricao = "Pedido de cancelamento/sustação para títulos sem instrução de protesto      ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "42",
							Descricao = "Código para baixa/devolução inválido                                        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "43",
							Descricao = "Prazo para baixa/devolução inválido                                         ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "44",
							Descricao = "Código de moeda inválido                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "45",
							Descricao = "Nome do Pagador não informado                                               ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "46",
							Descricao = "Tipo /Número de inscrição do Pagador inválidos                              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "47",
							Descricao = "Endereço do Pagador não informado                                           ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "48",
							Descricao = "CEP inválido                                                                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "49",
							Descricao = "CEP sem praça de cobrança (não localizado)                                  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "50",
							Descricao = "CEP referente a um Banco Correspondente                                     ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "51",
							Descricao = "CEP incompatível com a unidade de federação                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "52",
							Descricao = "Unidade de federação inválida                                               ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "53",
							Descricao = "Tipo/Número de inscrição do sacador/avalista inválidos                      ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "54",
							Descricao = "Sacador/Avalista não informado                                              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "55",
							Descricao = "Nosso número no Banco Correspondente não informado                          ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "56",
							Descricao = "Código do Banco Correspondente não informado                                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "57",
							Descricao = "Código da multa inválido                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "58",
							Descricao = "Data da multa inválida                                                      ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "59",
							Descricao = "Valor/Percentual da multa inválido                                          ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "60",
							Descricao = "Movimento para título não cadastrado                                        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "61",
							Descricao = "Alteração de agência cobradora/dv inválida                                  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "62",
							Descricao = "Tipo de impressão inválido                                                  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "63",
							Descricao = "Entrada para título já cadastrado                                           ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "64",
							Descricao = "Número da linha inválido                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "65",
							Descricao = "A espécie de título não permite a instrução                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "72",
							Descricao = "Entrada de título Sem Registro                                              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
                        new OcorrenciaBancariaMotivo {
                            Codigo= "90",
                            Descricao = "Identificador/Quantidade de Parcelas de carnê invalido                      ",
                            StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
                        },

                    }
				},
				new OcorrenciaBancaria{
					Codigo = "04",
					Descricao = "transferência de carteira/entrada                           ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "05",
					Descricao = "transferência de carteira/baixa                             ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "06",
					Descricao = "Liquidação                                                  ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>(),
					Motivos = new List<OcorrenciaBancariaMotivo>{
						new OcorrenciaBancariaMotivo {
							// Reasons for occurrence "06" are codes "01" to "13", each with the
							// parent's Baixado status. For example, pairing occurrence "06" with
							// reason "04" gives "Compensação eletrônica" and Baixado. Pairing
							// occurrence "03" with the same reason "04" gives a movement-code
							// rejection instead. A reason code therefore has to be read together
							// with its occurrence code, never on its own. The same thirteen
							// descriptions are repeated under occurrences "09" and "17", and the
							// padding differs slightly between some copies.
							Codigo = "01",
							Descricao= "Por saldo                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "02",
							Descricao= "Por conta                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "03",
							Descricao= "No próprio banco         ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "04",
							Descricao= "Compensação eletrônica   ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "05",
							Descricao= "Compensação convencional ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "06",
							Descricao= "Arquivo magnético        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "07",
							Descricao= "Após feriado local       ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "08",
							Descricao= "Em cartório              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "09",
							Descricao= "Comandada banco           ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "10",
							Descricao= "Comandada cliente arquivo ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "11",
							Descricao= "Comandada cliente on-line ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "12",
							Descricao= "Decurso prazo – cliente   ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "13",
							Descricao= "Decurso prazo – banco     ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
					}
				},
				new OcorrenciaBancaria{
					Codigo = "07",
					Descricao = "Liquidação por Conta",
					StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "08",
					Descricao = "Liquidação por Saldo",
					StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "09",
					Descricao = "Baixa                                                       ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>(),
					Motivos = new List<OcorrenciaBancariaMotivo> {
						new OcorrenciaBancariaMotivo {
							// Occurrence "09" reuses the thirteen reason codes and descriptions of
							// occurrence "06". Here each one carries Cancelado, matching its
							// parent, instead of Baixado. So "09" with reason "01" gives
							// Cancelado, while "06" with reason "01" gives Baixado, even though
							// the description text is identical. Across every list in this table,
							// each reason's status equals its parent's status. That keeps the
							// outcome the same whether a reader takes the status from the
							// occurrence or from the matched reason.
							Codigo = "01",
							Descricao= "Por saldo                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "02",
							Descricao= "Por conta                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "03",
							Descricao= "No próprio banco         ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "04",
							Descricao= "Compensação eletrônica   ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "05",
							Descricao= "Compensação convencional ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "06",
							Descricao= "Arquivo magnético        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "07",
							Descricao= "Após feriado local       ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "08",
							Descricao= "Em cartório              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "09",
							Descricao= "Comandada banco           ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "10",
							Descricao= "Comandada cliente arquivo ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "11",
							Descricao= "Comandada cliente on-line ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "12",
							Descricao= "Decurso prazo – cliente   ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "13",
							Descricao= "Decurso prazo – banco     ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
						},
					}
				},
				new OcorrenciaBancaria{
					Codigo = "10",
					Descricao = "Título Baixado Conforme Instrução ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "11",
					Descricao = "Títulos em carteira  ( em ser)                              ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "12",
					Descricao = "Confirmação recebimento instrução de abatimento             ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "13",
					Descricao = "Confirmação recebimento instrução de cancelamento abatimento",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "14",
					Descricao = "Confirmação recebimento instrução alteração de vencimento   ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "15",
					Descricao = "Confirmação de Protesto                                     ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "16",
					Descricao = "Título Baixado/Liquidado                                    ",
					StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "17",
					Descricao = "Liquidação após baixa ou liquidação título não registrado   ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>(),
					Motivos = new List<OcorrenciaBancariaMotivo>{
						new OcorrenciaBancariaMotivo {
							// Occurrence "17" carries the same thirteen reasons as "06", all with
							// Baixado, matching its own top-level status. The first entry's
							// description, "Por saldo", has one fewer trailing space than the
							// matching entries under "06" and "09". Exact string comparisons
							// across these three lists would therefore not treat that pair as
							// equal. Reason codes stay unique within this list, from "01" to "13",
							// so a lookup by code inside it finds at most one entry.
							Codigo = "01",
							Descricao= "Por saldo               ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "02",
							Descricao= "Por conta                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "03",
							Descricao= "No próprio banco         ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "04",
							Descricao= "Compensação eletrônica   ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "05",
							Descricao= "Compensação convencional ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "06",
							Descricao= "Arquivo magnético        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "07",
							Descricao= "Após feriado local       ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "08",
							Descricao= "Em cartório              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "09",
							Descricao= "Comandada banco           ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "10",
							Descricao= "Comandada cliente arquivo ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "11",
							Descricao= "Comandada cliente on-line ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "12",
							Descricao= "Decurso prazo – cliente   ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo = "13",
							Descricao= "Decurso prazo – banco     ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Baixado).To<int>()
						},
					}
				},
				new OcorrenciaBancaria{
					Codigo = "19",
					Descricao = "Confirmação recebimento instrução de  protesto              ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "20",
					Descricao = "Confirmação recebimento instrução de sustação/Não Protestar ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "21",
					Descricao = "Título Enviado a Cartório ",
					StatusTitulo = ((int)StatusDeBoletoEnum.BaixaEmCartorio).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "22",
					Descricao = "Título Retirado do Cartório ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "23",
					Descricao = "Remessa a cartorio ( aponte em cartorio)                    ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "24",
					Descricao = "Retirada de cartorio e manutenção em carteira               ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "25",
					Descricao = "Protestado e baixado ( baixa por ter sido protestado)       ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "26",
					Descricao = "Instrução rejeitada                                         ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>(),
					Motivos = new  List<OcorrenciaBancariaMotivo> {
						new OcorrenciaBancariaMotivo {
							// Occurrence "26" repeats the reason set used under "03": codes "01"
							// to "65", then "72" and "90". Each entry keeps Rejeitado, matching
							// the parent. Because this list is a separate literal, a change made
							// to one reason under "03" has to be copied here as well, and also
							// into "30", or the three lists drift apart. Within this list no code
							// repeats, so looking up a reason by Codigo returns a single entry or
							// none.
							Codigo= "01",
							Descricao = "Código do banco invalido                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "02",
							Descricao = "Código do registro detalhe inválido                                         ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "03",
							Descricao = "Código do segmento invalido                                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "04",
							Descricao = "Código do movimento não permitido para carteira                             ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "05",
							Descricao = "código de movimento invalido                                                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "06",
							Descricao = "tipo/numero de inscrição do Beneficiário inválidos                          ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "07",
							Descricao = "agencia/conta/DV invalido                                                   ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "08",
							Descricao = "nosso numero invalido                                                       ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "09",
							Descricao = "nosso numero duplicado                                                      ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "10",
							Descricao = "carteira invalida                                                           ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "11",
							Descricao = "forma de cadastramento do titulo invalida Se desconto                       ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "12",
							Descricao = "tipo de documento invalido                                                  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "13",
							Descricao = "identificação da emissão do Boleto invalida                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "14",
							Descricao = "identificação da distribuição do Boleto invalida                            ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "15",
							Descricao = "características da cobrança incompatíveis                                   ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "16",
							Descricao = "data de vencimento invalida                                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "17",
							Descricao = "data de vencimento anterior a data de emissão                               ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "18",
							Descricao = "vencimento fora do prazo de operação                                        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "19",
							Descricao = "titulo a cargo de bancos correspondentes com vencimento inferior a xx dias  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "20",
							Descricao = "valor do título invalido                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "21",
							Descricao = "espécie do titulo invalida                                                  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "22",
							Descricao = "espécie não permitida para a carteira                                       ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "23",
							Descricao = "aceite invalido                                                             ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "24",
							Descricao = "Data de emissão inválida                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "25",
							Descricao = "Data de emissão posterior a data de entrada                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "26",
							Descricao = "Código de juros de mora inválido                                            ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "27",
							Descricao = "Valor/Taxa de juros de mora inválido                                        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "28",
							Descricao = "Código de desconto inválido                                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "29",
							Descricao = "Valor do desconto maior ou igual ao valor do título                         ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "30",
							Descricao = "Desconto a conceder não confere                                             ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "31",
							Descricao = "Concessão de desconto - já existe desconto anterior                         ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "32",
							Descricao = "Valor do IOF                                                                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "33",
							Descricao = "Valor do abatimento inválido                                                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "34",
							Descricao = "Valor do abatimento maior ou igual ao valor do título                       ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "35",
							Descricao = "Abatimento a conceder não confere                                           ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "36",
							Descricao = "Concessão de abatimento - já existe abatimento anterior                     ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "37",
							Descricao = "Código para protesto inválido 38  Prazo para protesto inválido              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "39",
							Descricao = "Pedido de protesto não permitido para o título                              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "40",
							Descricao = "Título com ordem de protesto emitida                                        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "41",
							Descricao = "Pedido de cancelamento/sustação para títulos sem instrução de protesto      ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "42",
							Descricao = "Código para baixa/devolução inválido                                        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "43",
							Descricao = "Prazo para baixa/devolução inválido                                         ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "44",
							Descricao = "Código de moeda inválido                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "45",
							Descricao = "Nome do Pagador não informado                                               ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "46",
							Descricao = "Tipo /Número de inscrição do Pagador inválidos                              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "47",
							Descricao = "Endereço do Pagador não informado                                           ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "48",
							Descricao = "CEP inválido                                                                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "49",
							Descricao = "CEP sem praça de cobrança (não localizado)                                  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "50",
							Descricao = "CEP referente a um Banco Correspondente                                     ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "51",
							Descricao = "CEP incompatível com a unidade de federação                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "52",
							Descricao = "Unidade de federação inválida                                               ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "53",
							Descricao = "Tipo/Número de inscrição do sacador/avalista inválidos                      ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "54",
							Descricao = "Sacador/Avalista não informado                                              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "55",
							Descricao = "Nosso número no Banco Correspondente não informado                          ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "56",
							Descricao = "Código do Banco Correspondente não informado                                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "57",
							Descricao = "Código da multa inválido                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "58",
							Descricao = "Data da multa inválida                                                      ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "59",
							Descricao = "Valor/Percentual da multa inválido                                          ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "60",
							Descricao = "Movimento para título não cadastrado                                        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "61",
							Descricao = "Alteração de agência cobradora/dv inválida                                  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "62",
							Descricao = "Tipo de impressão inválido                                                  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "63",
							Descricao = "Entrada para título já cadastrado                                           ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "64",
							Descricao = "Número da linha inválido                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "65",
							Descricao = "A espécie de título não permite a instrução                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "72",
							Descricao = "Entrada de título Sem Registro                                              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "90",
							Descricao = "Identificador/Quantidade de Parcelas de carnê invalido                      ",
							StatusTitulo = ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
						},

					}
				},
				new OcorrenciaBancaria{
					Codigo = "27",
					Descricao = "Confirmação do pedido de alteração de outros dados          ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "28",
					Descricao = "Debito de tarifas / custas                                  ",
					StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "29",
					Descricao = "Ocorrências do Pagador                                      ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "30",
					Descricao = "Alteração de dados rejeitada                                ",
					StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>(),
					Motivos = new List<OcorrenciaBancariaMotivo> {
						new OcorrenciaBancariaMotivo {
							// Occurrence "30" reuses the same reason codes and descriptions as
							// "03" and "26", but every entry here is NaoAlterar, matching the
							// parent. As a result, the same reason code leads to different
							// statuses depending on which occurrence carries it. For example,
							// reason "08" under "03" gives Rejeitado, while reason "08" under "30"
							// gives NaoAlterar. Any change to these statuses should keep each
							// reason equal to its parent. That equality holds in every list in
							// this table.
							Codigo= "01",
							Descricao = "Código do banco invalido                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "02",
							Descricao = "Código do registro detalhe inválido                                         ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "03",
							Descricao = "Código do segmento invalido                                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "04",
							Descricao = "Código do movimento não permitido para carteira                             ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "05",
							Descricao = "código de movimento invalido                                                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "06",
							Descricao = "tipo/numero de inscrição do Beneficiário inválidos                          ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "07",
							Descricao = "agencia/conta/DV invalido                                                   ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "08",
							Descricao = "nosso numero invalido                                                       ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "09",
							Descricao = "nosso numero duplicado                                                      ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "10",
							Descricao = "carteira invalida                                                           ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "11",
							Descricao = "forma de cadastramento do titulo invalida Se desconto                       ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "12",
							Descricao = "tipo de documento invalido                                                  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "13",
							Descricao = "identificação da emissão do Boleto invalida                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "14",
							Descricao = "identificação da distribuição do Boleto invalida                            ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "15",
							Descricao = "características da cobrança incompatíveis                                   ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "16",
							Descricao = "data de vencimento invalida                                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "17",
							Descricao = "data de vencimento anterior a data de emissão                               ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "18",
							Descricao = "vencimento fora do prazo de operação                                        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "19",
							Descricao = "titulo a cargo de bancos correspondentes com vencimento inferior a xx dias  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "20",
							Descricao = "valor do título invalido                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "21",
							Descricao = "espécie do titulo invalida                                                  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "22",
							Descricao = "espécie não permitida para a carteira                                       ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "23",
							Descricao = "aceite invalido                                                             ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "24",
							Descricao = "Data de emissão inválida                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "25",
							Descricao = "Data de emissão posterior a data de entrada                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "26",
							Descricao = "Código de juros de mora inválido                                            ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "27",
							Descricao = "Valor/Taxa de juros de mora inválido                                        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "28",
							Descricao = "Código de desconto inválido                                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "29",
							Descricao = "Valor do desconto maior ou igual ao valor do título                         ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "30",
							Descricao = "Desconto a conceder não confere                                             ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "31",
							Descricao = "Concessão de desconto - já existe desconto anterior                         ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "32",
							Descricao = "Valor do IOF                                                                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "33",
							Descricao = "Valor do abatimento inválido                                                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "34",
							Descricao = "Valor do abatimento maior ou igual ao valor do título                       ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "35",
							Descricao = "Abatimento a conceder não confere                                           ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "36",
							Descricao = "Concessão de abatimento - já existe abatimento anterior                     ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "37",
							Descricao = "Código para protesto inválido 38  Prazo para protesto inválido              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "39",
							Descricao = "Pedido de protesto não permitido para o título                              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "40",
							Descricao = "Título com ordem de protesto emitida                                        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "41",
							Descricao = "Pedido de cancelamento/sustação para títulos sem instrução de protesto      ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "42",
							Descricao = "Código para baixa/devolução inválido                                        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "43",
							Descricao = "Prazo para baixa/devolução inválido                                         ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "44",
							Descricao = "Código de moeda inválido                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "45",
							Descricao = "Nome do Pagador não informado                                               ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "46",
							Descricao = "Tipo /Número de inscrição do Pagador inválidos                              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "47",
							Descricao = "Endereço do Pagador não informado                                           ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "48",
							Descricao = "CEP inválido                                                                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "49",
							Descricao = "CEP sem praça de cobrança (não localizado)                                  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "50",
							Descricao = "CEP referente a um Banco Correspondente                                     ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "51",
							Descricao = "CEP incompatível com a unidade de federação                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "52",
							Descricao = "Unidade de federação inválida                                               ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "53",
							Descricao = "Tipo/Número de inscrição do sacador/avalista inválidos                      ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "54",
							Descricao = "Sacador/Avalista não informado                                              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "55",
							Descricao = "Nosso número no Banco Correspondente não informado                          ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "56",
							Descricao = "Código do Banco Correspondente não informado                                ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "57",
							Descricao = "Código da multa inválido                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "58",
							Descricao = "Data da multa inválida                                                      ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "59",
							Descricao = "Valor/Percentual da multa inválido                                          ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "60",
							Descricao = "Movimento para título não cadastrado                                        ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "61",
							Descricao = "Alteração de agência cobradora/dv inválida                                  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "62",
							Descricao = "Tipo de impressão inválido                                                  ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "63",
							Descricao = "Entrada para título já cadastrado                                           ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "64",
							Descricao = "Número da linha inválido                                                    ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "65",
							Descricao = "A espécie de título não permite a instrução                                 ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "72",
							Descricao = "Entrada de título Sem Registro                                              ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},
						new OcorrenciaBancariaMotivo {
							Codigo= "90",
							Descricao = "Identificador/Quantidade de Parcelas de carnê invalido                      ",
							StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
						},

					}
				},
                new OcorrenciaBancaria{
					Codigo = "32",
					Descricao = "Código de IOF inválido                                      ",
					StatusTitulo =  ((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "35",
					Descricao = "Título DDA Reconhecido pelo Pagador                        ",
					StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "36",
					Descricao = "Título DDA Não Reconhecido pelo Pagador                     ",
					StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "37",
					Descricao = "Título DDA Recusado pela CIP                                ",
					StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "38",
					Descricao = "Não Protestar (antes de iniciar o ciclo de protesto         ",
					StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "39",
					Descricao = "Espécie de Título Não Permite a Instrução          ",
					StatusTitulo =((int)StatusDeBoletoEnum.Rejeitado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "51",
					Descricao = "Título DDA reconhecido pelo Pagador                         ",
					StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "52",
					Descricao = "Título DDA não reconhecido pelo Pagador                     ",
					StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "53",
					Descricao = "Título DDA recusado pela CIP                                ",
					StatusTitulo = ((int)StatusDeBoletoEnum.NaoAlterar).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "61",
					Descricao = "Confirmação de Alteração do Valor Nominal do Título         ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "62",
					Descricao = "Confirmação de Alteração do Valor ou Percentual mínimo      ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "63",
					Descricao = "Confirmação de Alteração do Valor ou Percentual máximo      ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "93",
					Descricao = "Baixa Operacional Enviado pela CIP          ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Cancelado).To<int>()
				},
				new OcorrenciaBancaria{
					Codigo = "94",
					Descricao = "Cancelamento da Baixa Operacional Enviado pela CIP ",
					StatusTitulo = ((int)StatusDeBoletoEnum.Confirmado).To<int>()
				},
			};

			// Returns the list built above. Because the initializer runs on every call, each
			// caller receives its own list and its own entry objects. Adding, removing or editing
			// entries in the returned list therefore does not affect the list returned to any
			// other call. The cost is that the full table, with roughly three hundred reason
			// objects, is rebuilt each time the method runs. Callers that need repeated lookups
			// can hold on to one result rather than calling again.
			return ocorrenciaBancarias;
		}
	}
}
