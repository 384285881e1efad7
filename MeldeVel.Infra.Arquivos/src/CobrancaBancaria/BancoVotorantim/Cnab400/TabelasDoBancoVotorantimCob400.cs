/*
 * Supplies the fixed lookup tables for Banco Votorantim CNAB 400 billing files by overriding four
 * table methods of TabelasDoBanco. One table holds return occurrences together with their reasons,
 * and three dictionaries hold document species names, species abbreviations and remittance
 * actions. Each method builds its collection from literals and returns a new instance on every
 * call, so there is no shared state and no required call order. A caller may modify what it
 * receives without affecting later calls. Occurrences pair a code with a description and a
 * StatusDeBoletoEnum value converted to int, while the dictionaries key text by two-digit string
 * codes. All codes are plain strings, so their exact formatting decides whether they match.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab400
{
	/// <summary>
	/// Holds no fields; all table data lives in literals inside the overrides, so an instance
	/// carries nothing between calls.
	/// </summary>
	public class TabelasDoBancoVotorantimCob400 : TabelasDoBanco
	{
		/// <summary>
		/// Builds the return-occurrence table, where each OcorrenciaBancaria pairs a code with a
		/// description and the status a slip takes when that occurrence arrives. Only occurrences 3
		/// and 16 carry a Motivos list of reasons. The result holds 30 entries in ascending code
		/// order. Codes that are not listed, such as 4, 5, 10 or 30, have no entry at all.
		/// </summary>
		public override List<OcorrenciaBancaria> OcorrenciaBancarias()
		{
			// Starts empty and is filled once, at the end, from the array below; every
			// OcorrenciaBancaria and reason object is constructed anew on each call.
			List<OcorrenciaBancaria> ocorrenciaBancarias = new List<OcorrenciaBancaria>();
			// Occurrence codes are written without leading zeros, and string equality treats "02"
			// and "2" as different, so a value read from a fixed-width field must lose its leading
			// zero before it matches. StatusTitulo receives the enum value converted to int
			// through To<int>().
			OcorrenciaBancaria ocorrencia2 = new OcorrenciaBancaria
			{
				Codigo = "2",
				Descricao = "ENTRADA CONFIRMADA",
				StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
			};
			// Entry rejected: the occurrence and every reason beneath it are Rejeitado, so the
			// chosen reason never changes the resulting status. Its reasons use codes 1 to 35 plus
			// 50, 53 and 54. None of these overlap the reasons under occurrence 16, so a reason
			// code alone tells which of the two occurrences it belongs to.
			OcorrenciaBancaria ocorrencia3 = new OcorrenciaBancaria
			{
				Codigo = "3",
				Descricao = "ENTRADA REJEITADA",
				StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
				Motivos = new List<OcorrenciaBancariaMotivo>
				{
					new OcorrenciaBancariaMotivo
					{
						// Reason descriptions in this list are right-padded with spaces to the
						// length of the longest one, the reason 9 text, so every Descricao here
						// has the same Length. Comparing against unpadded text requires trimming
						// first.
						Codigo = "1",
						Descricao = "VALOR DO ABATIMENTO INVÁLIDO                                      ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "2",
						Descricao = "AGENCIA ENCARREGADA DA COBRANCA EM BRANCO OU INVÁLIDO             ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "3",
						Descricao = "BAIRRO DO SACADO EM BRANCO OU INVÁLIDO                            ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "4",
						Descricao = "CARTEIRA INVÁLIDA                                                 ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "5",
						Descricao = "CEP NÃO NUMÉRICO OU INVALIDO                                      ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "6",
						Descricao = "CIDADE DO SACADO EM BRANCO OU INVÁLIDO                            ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "7",
						Descricao = "INAPTO CNPJ DO CEDENTE INAPTO                                     ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "8",
						Descricao = "NÃO NUMÉRICO OU IGUAL A ZEROS                                     ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "9",
						Descricao = "MENSAGEM DE COBRANÇA EM BRANCO OU INVÁLIDA PARA REGISTRO DO TIPO 7",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "10",
						Descricao = "DATA DE EMISSÃO DE TITULO EM BRANCO OU INVÁLIDO                   ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "11",
						Descricao = "DATA DE MORA EM BRANCO OU INVÁLIDO                                ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "12",
						Descricao = "DATA DE MULTA INVALIDA/INFERIOR AO VENCIMENTO DO TÍTULO           ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "13",
						Descricao = "INVALIDA/FORA DE PRAZO DE OPERAÇÃO (MÍNIMO OU MÁXIMO)             ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "14",
						Descricao = "DATA LIMITE PARA CONCESSÃO DE DESCONTO INVÁLIDO                   ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "15",
						Descricao = "SIGLA DO ESTADO INVÁLIDA                                          ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "16",
						Descricao = "CEP INCOMPATÍVEL COM A SIGLA DO ESTADO                            ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "17",
						Descricao = "IDENTIFICA A ESPECIE DO TITULO EM BRANCO OU INVÁLIDO              ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "18",
						Descricao = "IDENTIFICAÇÃO DO TIPO INSCRIÇÃO DO SACADO EM BRANCO OU INVÁLIDO   ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "19",
						Descricao = "INSTRUÇÃO DE COBRANCA INVÁLIDA                                    ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "20",
						Descricao = "JUROS DE MORA MAIOR QUE O PERMITIDO                               ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "21",
						Descricao = "NÃO INFORMADO OU DESLOCADO                                        ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "22",
						Descricao = "NÃO INFORMADO OU DESLOCADO                                        ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "23",
						Descricao = "NOSSO NÚMERO JÁ REGISTRADO OU INVÁLIDO                            ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "24",
						Descricao = "NUMERO DA INSCRIÇÃO DO SACADO EM BRANCO OU INVÁLIDO               ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "25",
						Descricao = "NUMERO DE INSCRIÇÃO DA EMPRESA EM BRANCO OU INVÁLIDO              ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "26",
						Descricao = "OCORRÊNCIA INVÁLIDA                                               ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "27",
						Descricao = "PRAZO PARA PROTESTO EM BRANCO OU INVÁLIDO                         ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "28",
						Descricao = "NOME NÃO INFORMADO OU DESLOCADO (BANCOS CORRESPONDENTES)          ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "29",
						Descricao = "SEU NUMERO EM BRANCO                                              ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "30",
						Descricao = "VALOR DE MULTA INVÁLIDO OU MAIOR QUE O PERMITIDO                  ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "31",
						Descricao = "VALOR DE MORA POR DIA DE ATRASO EM BRANCO OU INVÁLIDO             ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "32",
						Descricao = "VALOR DO ABATIMENTO A SER CONCEDIDO INVÁLIDO                      ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "33",
						Descricao = "VALOR DE DESCONTO A SER CONCEDIDO INVÁLIDO                        ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "34",
						Descricao = "VALOR DO ABATIMENTO A SER CONCEDIDO INVÁLIDO                      ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "35",
						Descricao = "VALOR NOMINAL DO TITULO EM BRANCO OU INVÁLIDO                     ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "50",
						Descricao = "CONVÊNIO SEM CÓDIGO DO BOLETO PERSONALIZADO                       ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "53",
						Descricao = "ARQUIVO EXCEDEU A QUANTIDADE DE LINHAS PERMITIDAS                 ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "54",
						Descricao = "CONVENIO NÃO PERMITE MENSAGEM PERSONALIZADA                       ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					}
				}
			};
			// Normal and partial liquidation both map to Baixado, so a partial payment (7) ends in
			// the same status as a full one (6). Descriptions from here on are right-padded to the
			// length of the occurrence 18 text, while 2, 3, 16 and 18 themselves carry no trailing
			// spaces. Code that reads Descricao should therefore expect both forms.
			OcorrenciaBancaria ocorrencia6 = new OcorrenciaBancaria
			{
				Codigo = "6",
				Descricao = "LIQUIDAÇÃO NORMAL                                                  ",
				StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
			};
			OcorrenciaBancaria ocorrencia7 = new OcorrenciaBancaria
			{
				Codigo = "7",
				Descricao = "LIQUIDAÇÃO PARCIAL                                                 ",
				StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
			};
			// Liquidation at the notary office is the only entry mapped to BaixaEmCartorio, which
			// keeps it apart from the Baixado of 6 and 7.
			OcorrenciaBancaria ocorrencia8 = new OcorrenciaBancaria
			{
				Codigo = "8",
				Descricao = "LIQUIDAÇÃO EM CARTÓRIO                                             ",
				StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>()
			};
			// Simple write-off maps to Cancelado rather than Baixado. Only two entries use
			// Cancelado: this one and 32, the write-off after protest.
			OcorrenciaBancaria ocorrencia9 = new OcorrenciaBancaria
			{
				Codigo = "9",
				Descricao = "BAIXA SIMPLES                                                      ",
				StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
			};
			// Abatement granted (12) and due date changed (14) adjust a title that is already
			// registered, and both map to Confirmado, the same status as the entry confirmation in
			// 2.
			OcorrenciaBancaria ocorrencia12 = new OcorrenciaBancaria
			{
				Codigo = "12",
				Descricao = "ABATIMENTO CONCEDIDO                                               ",
				StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
			};
			OcorrenciaBancaria ocorrencia14 = new OcorrenciaBancaria
			{
				Codigo = "14",
				Descricao = "VENCIMENTO ALTERADO                                                ",
				StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
			};
			// Instructions rejected, with reasons 36 to 49, 51 and 52, all Rejeitado. Reason codes
			// 50, 53 and 54 sit under occurrence 3 instead. Adding a reason code to either list
			// that already exists in the other would break the one-to-one link between a reason
			// code and its occurrence.
			OcorrenciaBancaria ocorrencia16 = new OcorrenciaBancaria
			{
				Codigo = "16",
				Descricao = "INSTRUÇÕES REJEITADAS",
				StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>(),
				Motivos = new List<OcorrenciaBancariaMotivo>
				{
					new OcorrenciaBancariaMotivo
					{
						// Padded to the length of the reason 43 text, which is wider than the
						// padding used for the reasons under occurrence 3. The two lists therefore
						// differ in Descricao length.
						Codigo = "36",
						Descricao = "VALOR DE ABATIMENTO INVÁLIDO                                                  ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "37",
						Descricao = "VALOR NOMINAL INVÁLIDO                                                        ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "38",
						Descricao = "DATA DE PRORROGAÇÃO INVÁLIDA                                                  ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "39",
						Descricao = "DATA DE VENCIMENTO MENOR QUE A DATA ATUAL OU INVÁLIDA                         ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "40",
						Descricao = "VALOR MINIMO INVÁLIDO                                                         ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "41",
						Descricao = "VALOR MAXIMO INVÁLIDO                                                         ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "42",
						Descricao = "VALOR MINIMO E/O MAXIMO INVÁLIDO(S)                                           ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "43",
						Descricao = "TITULO JÁ BAIXADO, LIQUIDADO, COM INSTRUÇAÕ DE PROTESTO OU RECUSADA PELO BANCO",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "44",
						Descricao = "NUMERO DE DIAS PARA BAIXA AUTOMÁTICA INVÁLIDO                                 ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "45",
						Descricao = "TITULO SEM INSTRUÇÃO DE PROTESTO OU BAIXADO/LIQUIDADO                         ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "46",
						Descricao = "SUSTAÇÃO DE PROTESTO NÃO PERMITIDA PARA O TITULO                              ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "47",
						Descricao = "TITULO SEM INSTRUÇÃO E BAIXA AUTOMÁTICA OU JÁ BAIXADO/LIQUIDADO               ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "48",
						Descricao = "RECUSADO CARTÓRIO SEM CUSTAS                                                  ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "49",
						Descricao = "RECUSADO CARTÓRIO COM CUSTAS                                                  ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "51",
						Descricao = "PROTESTO RECUSADO PELO CARTÓRIO                                               ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					},
					new OcorrenciaBancariaMotivo
					{
						Codigo = "52",
						Descricao = "QUANTIDADE DE PARCELAS INVÁLIDA                                               ",
						StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
					}
				}
			};
			// Its description has no trailing spaces, and its length sets the width that the
			// padded occurrence descriptions follow. Instruction confirmations 18 to 23, together
			// with 33, 34, 35 and 47, map to Confirmado, 13 entries in all with 2, 12 and 14.
			OcorrenciaBancaria ocorrencia18 = new OcorrenciaBancaria
			{
				Codigo = "18",
				Descricao = "CONFIRMAÇÃO DA INSTRUÇÃO DE ALTERAÇÃO DE DIAS PARA BAIXA AUTOMATICA",
				StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
			};
			OcorrenciaBancaria ocorrencia19 = new OcorrenciaBancaria
			{
				Codigo = "19",
				Descricao = "CONFIRMAÇÃO DA INSTRUÇÃO DE PROTESTO                               ",
				StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
			};
			OcorrenciaBancaria ocorrencia20 = new OcorrenciaBancaria
			{
				Codigo = "20",
				Descricao = "CONFIRMAÇÃO DA INSTRUÇÃO DE SUSTAÇÃO DE PROTESTO                   ",
				StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
			};
			OcorrenciaBancaria ocorrencia21 = new OcorrenciaBancaria
			{
				Codigo = "21",
				Descricao = "CONFIRMAÇÃO DA INSTRUÇÃO DE NÃO PROTESTAR                          ",
				StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
			};
			OcorrenciaBancaria ocorrencia22 = new OcorrenciaBancaria
			{
				Codigo = "22",
				Descricao = "CONFIRMAÇÃO DA INSTRUÇÃO DE NÃO BAIXAR AUTOMATICAMENTE             ",
				StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
			};
			OcorrenciaBancaria ocorrencia23 = new OcorrenciaBancaria
			{
				Codigo = "23",
				Descricao = "PROTESTO ENVIADO A CARTÓRIO                                        ",
				StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
			};
			// Ten entries map to NaoAlterar instead of Confirmado: 24 to 29 and 48 to 51. A
			// consumer reading StatusTitulo gets that value for these codes, not a confirmation.
			OcorrenciaBancaria ocorrencia24 = new OcorrenciaBancaria
			{
				Codigo = "24",
				Descricao = "CONFIRMAÇÃO DE ALTERAÇÃO DE DIAS PARA BAIXA AUTOMATICA             ",
				StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
			};
			OcorrenciaBancaria ocorrencia25 = new OcorrenciaBancaria
			{
				Codigo = "25",
				Descricao = "CONFIRMAÇÃO DE CANCELAMENTO DE BAIXA AUTOMATICA                    ",
				StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
			};
			OcorrenciaBancaria ocorrencia26 = new OcorrenciaBancaria
			{
				Codigo = "26",
				Descricao = "CONFIRMAÇÃO DE ALTERAÇÃO DO VALOR NOMINAL                          ",
				StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
			};
			OcorrenciaBancaria ocorrencia27 = new OcorrenciaBancaria
			{
				Codigo = "27",
				Descricao = "CONFIRMAÇÃO DE ALTERAÇÃO DE VALOR/PERCENTUAL MINIMO                ",
				StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
			};
			OcorrenciaBancaria ocorrencia28 = new OcorrenciaBancaria
			{
				Codigo = "28",
				Descricao = "CONFIRMAÇÃO DE ALTERAÇÃO DE VALOR/PERCENTUAL MAXIMO                ",
				StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
			};
			OcorrenciaBancaria ocorrencia29 = new OcorrenciaBancaria
			{
				Codigo = "29",
				Descricao = "CONFIRMAÇÃO DE ALTERAÇÃO DE VALOR/PERCENTUAL MÍNIMO E MAXIMO       ",
				StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
			};
			// Write-off after protest reaches Cancelado like 9, while the protest confirmation in
			// 33 and the protest sent to the notary in 23 stay Confirmado.
			OcorrenciaBancaria ocorrencia32 = new OcorrenciaBancaria
			{
				Codigo = "32",
				Descricao = "BAIXA POR TER SIDO PROTESTADO                                      ",
				StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
			};
			OcorrenciaBancaria ocorrencia33 = new OcorrenciaBancaria
			{
				Codigo = "33",
				Descricao = "CONFIRMAÇÃO DE PROTESTO                                            ",
				StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
			};
			OcorrenciaBancaria ocorrencia34 = new OcorrenciaBancaria
			{
				Codigo = "34",
				Descricao = "CONFIRMAÇÃO DE SUSTAÇÃO                                            ",
				StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
			};
			OcorrenciaBancaria ocorrencia35 = new OcorrenciaBancaria
			{
				Codigo = "35",
				Descricao = "PROTESTO SUSTADO JUDICIALMENTE                                     ",
				StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
			};
			// Portfolio transfer keeps the title Confirmado; it is the only code above 35 that is
			// not NaoAlterar.
			OcorrenciaBancaria ocorrencia47 = new OcorrenciaBancaria
			{
				Codigo = "47",
				Descricao = "TRANSFERÊNCIA DE CARTEIRA                                          ",
				StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
			};
			OcorrenciaBancaria ocorrencia48 = new OcorrenciaBancaria
			{
				Codigo = "48",
				Descricao = "ALTERAÇÃO DE PERCENTUAL MÍNIMO/ MÁXIMO                             ",
				StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
			};
			OcorrenciaBancaria ocorrencia49 = new OcorrenciaBancaria
			{
				Codigo = "49",
				Descricao = "ALTERAÇÃO DE PERCENTUAL MÍNIMO                                     ",
				StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
			};
			OcorrenciaBancaria ocorrencia50 = new OcorrenciaBancaria
			{
				Codigo = "50",
				Descricao = "ALTERAÇÃO DE PERCENTUAL MÁXIMO                                     ",
				StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
			};
			OcorrenciaBancaria ocorrencia51 = new OcorrenciaBancaria
			{
				Codigo = "51",
				Descricao = "ALTERAÇÃO DA QUANTIDADE DE PARCELAS                                ",
				StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
			};
			// The explicit size of 30 must equal the number of initializers, or the compiler
			// rejects the array. An occurrence built above but not listed here is left out of the
			// result. Listing a new one without raising the size does not compile.
			OcorrenciaBancaria[] todasAsOcorrencias = new OcorrenciaBancaria[30]
			{
				ocorrencia2,
				ocorrencia3,
				ocorrencia6,
				ocorrencia7,
				ocorrencia8,
				ocorrencia9,
				ocorrencia12,
				ocorrencia14,
				ocorrencia16,
				ocorrencia18,
				ocorrencia19,
				ocorrencia20,
				ocorrencia21,
				ocorrencia22,
				ocorrencia23,
				ocorrencia24,
				ocorrencia25,
				ocorrencia26,
				ocorrencia27,
				ocorrencia28,
				ocorrencia29,
				ocorrencia32,
				ocorrencia33,
				ocorrencia34,
				ocorrencia35,
				ocorrencia47,
				ocorrencia48,
				ocorrencia49,
				ocorrencia50,
				ocorrencia51
			};
			// AddRange appends the array elements in order, so the returned list keeps the
			// ascending code order of the array. Since the array is local, the list is the only
			// thing returned.
			ocorrenciaBancarias.AddRange(todasAsOcorrencias);
			return ocorrenciaBancarias;
		}

		/// <summary>
		/// Maps a species code to its full name. The values are right-padded to 20 characters; for
		/// example, "CARTÃO DE CRÉDITO" has 17 characters and gets three trailing spaces. Keys
		/// carry a leading zero, so a lookup with "1" misses where "01" matches.
		/// </summary>
		public override Dictionary<string, string> ObterEspeciesDeDocumentos()
		{
			// A collection initializer calls Add for each pair, so a repeated key here would throw
			// ArgumentException when the method runs, not at compile time.
			return new Dictionary<string, string>
			{
				{
					"01",
					"DUPLICATA MERCANTIL "
				},
				{
					"08",
					"DUPLICATA DE SERVIÇO"
				},
				{
					"31",
					"CARTÃO DE CRÉDITO   "
				}
			};
		}

		/// <summary>
		/// Uses the same three keys as ObterEspeciesDeDocumentos, so a code found in one dictionary
		/// is found in the other, giving both the full name and the two-letter abbreviation. A new
		/// species has to be added to both dictionaries to keep that pairing.
		/// </summary>
		public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
		{
			return new Dictionary<string, string>
			{
				{
					"01",
					"DM"
				},
				{
					"08",
					"DS"
				},
				{
					"31",
					"CC"
				}
			};
		}

		/// <summary>
		/// Maps remittance command codes to their descriptions. The values are right-padded to 44
		/// characters, the length of the "14" text. The codes are sparse, with no 03, 05, 16, 17 or
		/// anything between 18 and 36. The Dictionary indexer throws KeyNotFoundException for a
		/// missing code, while TryGetValue returns false.
		/// </summary>
		public override Dictionary<string, string> ObterAcoesDaRemessa()
		{
			// A new dictionary is built on each call, so a caller that adds or removes actions
			// changes only its own copy. Keys are compared with the default ordinal string
			// comparison, so "1" and " 1" do not match "01".
			return new Dictionary<string, string>
			{
				{
					"01",
					"REMESSA COBRANÇA ESCRITURAL                 "
				},
				{
					"02",
					"PEDIDO DE BAIXA                             "
				},
				{
					"04",
					"CONCESSÃO DE ABATIMENTO (INDICADOR 12.5)    "
				},
				{
					"06",
					"PRORROGAÇÃO DO VENCIMENTO                   "
				},
				{
					"07",
					"ALTERAÇÃO DO VALOR NOMINAL                  "
				},
				{
					"08",
					"ALTERAÇÃO DO VENCIMENTO                     "
				},
				{
					"09",
					"NÃO BAIXAR AUTOMATICAMENTE                  "
				},
				{
					"10",
					"NÃO PROTESTAR                               "
				},
				{
					"11",
					"ALTERAÇÃO DE DIAS PARA BAIXA AUTOMATICA     "
				},
				{
					"12",
					"ALTERAÇÃO DO PERCENTUAL PARA MINIMO         "
				},
				{
					"13",
					"ALTERAÇÃO DO PERCENTUAL PARA MÁXIMO         "
				},
				{
					"14",
					"ALTERAÇÃO DO PERCENTUAL PARA MÍNIMO E MÁXIMO"
				},
				{
					"15",
					"ALTERAÇÃO DA QUANTIDADE DE PARCELAS         "
				},
				{
					"18",
					"SUSTAR O PROTESTO                           "
				},
				{
					"36",
					"PROTESTO URGENTE                            "
				},
				{
					"48",
					"REMESSA COBRANÇA DIRETA (PRÉ-IMPRESSA)      "
				}
			};
		}
	}
}
