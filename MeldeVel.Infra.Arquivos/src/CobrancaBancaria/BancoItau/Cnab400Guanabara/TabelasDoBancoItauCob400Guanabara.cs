/*
 * Builds the fixed lookup tables that the base class TabelasDoBanco exposes for this bank's CNAB
 * 400 collection layout. They cover return-file occurrence codes with their reason codes and the
 * boleto status each one implies, plus code-to-text maps for document species, species
 * abbreviations and remittance actions. Every override builds a new collection on each call and
 * the class has no fields, so calls share no state and may be made in any order. Only the
 * occurrence table is nested: each OcorrenciaBancaria holds a two-character Codigo, a space-padded
 * Descricao, an integer StatusTitulo and, for some codes, a Motivos list whose entries carry their
 * own status. The species and remittance tables are flat string-to-string dictionaries keyed by
 * zero-padded codes.
 */
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Guanabara
{
    /// <summary>
    /// Concrete table set that overrides four members of TabelasDoBanco and adds nothing else: no
    /// constructor, no fields and no helper methods. Any two instances therefore return equal
    /// content. To change what a code means for this layout, edit the literals below, since nothing
    /// here is read from configuration, a file or a database. Each literal is written out in full,
    /// including repeated reason lists, so a change to one code in one place is not carried over to
    /// another place.
    /// </summary>
    public class TabelasDoBancoItauCob400Guanabara : TabelasDoBanco
    {
		/// <summary>
		/// Returns the return-file occurrence table as a new List on every call. A caller may sort,
		/// filter or change the result without affecting later calls, but each call rebuilds well
		/// over two hundred objects, so callers that look up many lines should keep one result
		/// rather than call this per line. The entries are written in ascending code order, sixteen
		/// occurrences from "02" to "30". A List neither sorts nor rejects duplicates, though, so
		/// adding an entry with an existing Codigo leaves two entries, and which one a lookup finds
		/// then depends on how the caller searches.
		/// </summary>
		public override List<OcorrenciaBancaria> OcorrenciaBancarias()
		{
			// Converts each StatusDeBoletoEnum member once to the int stored in StatusTitulo, so
			// all entries below reuse the same four values instead of converting per entry.
			// tBaixa, the Baixado status, is the occurrence status of settlement 06 and of
			// write-offs 09 and 10, and the status of every reason under 09 and 10.
			var tBaixa = ConvertExtentions.To<int>(StatusDeBoletoEnum.Baixado);
			// tConfirmado is used only at occurrence level and never in a reason list. It is the
			// status of 02, 04, 12, 13, 14, 19, 20 and 21, none of which defines Motivos, so for
			// these codes the occurrence alone settles the status.
			var tConfirmado = ConvertExtentions.To<int>(StatusDeBoletoEnum.Confirmado);
			// tNaoAltera, the NaoAlterar status, is the occurrence status of 17 and 30, and the
			// status of both reasons under 06 and both under 17. Where a parent and its reasons
			// hold different values, as in 06 with a tBaixa parent and tNaoAltera reasons, this
			// method stores both as written and does not choose between them.
			var tNaoAltera = ConvertExtentions.To<int>(StatusDeBoletoEnum.NaoAlterar);
			// tRejeitado is the occurrence status of 03, 15 and 26. It is also the status of every
			// reason in the four long rejection lists under 03, 15, 26 and 30, including reason 00
			// in each of them.
			var tRejeitado = ConvertExtentions.To<int>(StatusDeBoletoEnum.Rejeitado);

			// The collection initializer calls List.Add once per entry in source order, so the
			// returned list keeps exactly the order written here. Each OcorrenciaBancaria and each
			// nested Motivos list is its own object, even where the content repeats another entry.
			// Changing one of them at run time therefore does not touch its look-alikes under
			// other occurrences, and it does not affect what the next call returns.
			return new List<OcorrenciaBancaria>
			{
				#region "02"
				new OcorrenciaBancaria
				{
					// Codigo is a zero-padded two-character string, not a number, so a lookup by
					// text equality must use "02", never "2" or an int. Descricao keeps its
					// trailing spaces, and the padded widths differ between entries, so display or
					// comparison code should trim rather than rely on a fixed length. Entries like
					// this one leave Motivos unset, so it holds whatever OcorrenciaBancaria gives
					// it by default, and a reader must cope with that before iterating reasons.
					Codigo = "02",
					Descricao = "ENTRADA CONFIRMADA                                                             ",
					StatusTitulo =tConfirmado
				},
				#endregion

				#region 03
				new OcorrenciaBancaria
				{
					Codigo = "03",
					Descricao = "ENTRADA REJEITADA                                                                         ",
					StatusTitulo =tRejeitado,
					Motivos = new List<OcorrenciaBancariaMotivo>
					{
						new OcorrenciaBancariaMotivo
						{
							// First of the 49 rejection reasons under occurrence 03, with codes
							// ascending from "00" to "86" with gaps. A reason code only has
							// meaning inside its parent: "36" here rejects a second abatement,
							// while under 06 and 17 the same "36" means settlement by cheque. A
							// reason must therefore be looked up in the Motivos of the occurrence
							// found first, never in one merged table of all reasons.
							Codigo = "00",
							Descricao = "OCORRÊNCIA ACEITA                                                   ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "01",
							Descricao = "CÓDIGO DO BANCO INVÁLIDO                                            ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "02",
							Descricao = "CÓDIGO DO REGISTRO DETALHE INVÁLIDO                                 ",
							StatusTitulo = tRejeitado
						}
						,
						new OcorrenciaBancariaMotivo
						{
							Codigo = "03",
							Descricao = "CÓDIGO DA OCORRÊNCIA INVÁLIDA                                       ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "04",
							Descricao = "CÓDIGO DE OCORRÊNCIA NÃO PERMITIDA PARA A CARTEIRA                  ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "05",
							Descricao = "CÓDIGO DE OCORRÊNCIA NÃO NUMÉRICO                                   ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "07",
							Descricao = "AGÊNCIA/CONTA/DIGITO INVÁLIDO                                       ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "08",
							Descricao = "NOSSO NÚMERO INVÁLIDO                                               ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "09",
							Descricao = "NOSSO NÚMERO DUPLICADO                                              ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "10",
							Descricao = "CARTEIRA INVÁLIDA                                                   ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "13",
							Descricao = "IDENTIFICAÇÃO DA EMISSÃO DO BLOQUETO INVÁLIDA                       ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "15",
							Descricao = "CARACTERÍSTICAS DA COBRANÇA INCOMPATÍVEIS                           ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "16",
							Descricao = "DATA DE VENCIMENTO INVÁLIDA                                         ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "17",
							Descricao = "DATA DE VENCIMENTO ANTERIOR A DATA DE EMISSÃO                       ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "18",
							Descricao = "VENCIMENTO FORA DO PRAZO DE OPERAÇÃO                                ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "20",
							Descricao = "VALOR DO TÍTULO INVÁLIDO                                            ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "21",
							Descricao = "ESPÉCIE DO TÍTULO INVÁLIDA                                          ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "22",
							Descricao = "ESPÉCIE NÃO PERMITIDA PARA A CARTEIRA                               ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "24",
							Descricao = "DATA DE EMISSÃO INVÁLIDA                                            ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "26",
							Descricao = "CÓDIGO DE JUROS DE MORA INVÁLIDO                                    ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "27",
							Descricao = "VALOR/TAXA DE JUROS DE MORA INVÁLIDO                                ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "28",
							Descricao = "CÓDIGO DE DESCONTO INVÁLIDO                                         ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "29",
							Descricao = "VALOR DO DESCONTO MAIOR/IGUAL AO VALOR DO TÍTULO                    ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "30",
							Descricao = "DESCONTO A CONCEDER NÃO CONFERE                                     ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "31",
							Descricao = "CONCESSÃO DE DESCONTO JÁ EXISTENTE ( DESCONTO ANTERIOR )            ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "32",
							Descricao = "VALOR DO IOF INVÁLIDO                                               ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "33",
							Descricao = "VALOR DO ABATIMENTO INVÁLIDO                                        ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "34",
							Descricao = "VALOR DO ABATIMENTO MAIOR/ IGUAL AO VALOR DO TÍTULO                 ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "36",
							Descricao = "CONCESSÃO ABATIMENTO - JÁ EXISTE ABATIMENTO ANTERIOR                ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "38",
							Descricao = "PRAZO PARA PROTESTO INVÁLIDO                                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "39",
							Descricao = "PEDIDO DE PROTESTO NÃO PERMITIDO PARA O TÍTULO                      ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "40",
							Descricao = "TÍTULO COM ORDEM DE PROTESTO EMITIDO                                ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "41",
							Descricao = "PEDIDO CANCELAMENTO/SUSTAÇÃO PARA TÍTULO SEM INSTRUÇÃO DE PROTESTO  ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "42",
							Descricao = "CÓDIGO PARA BAIXA/DEVOLUÇÃO INVÁLIDO                                ",
							StatusTitulo = tRejeitado
						},new OcorrenciaBancariaMotivo
						{
							Codigo = "44",
							Descricao = "AGÊNCIA CEDENTE NÃO PREVISTA                                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "45",
							Descricao = "NOME DO SACADO NÃO INFORMADO                                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "46",
							Descricao = "TIPO/NÚMERO DE INSCRIÇÃO DO SACADO INVÁLIDOS                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "47",
							Descricao = "ENDEREÇO DO SACADO NÃO INFORMADO                                    ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "48",
							Descricao = "CEP INVÁLIDO                                                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "50",
							Descricao = "CEP REFERENTE A UM BANCO CORRESPONDENTE                             ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "53",
							Descricao = "TIPO DE INSCRIÇÃO DO SACADOR AVALISTA INVÁLIDOS                     ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "54",
							Descricao = "SACADOR/AVALISTA NÃO INFORMADO                                      ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "57",
							Descricao = "CÓDIGO DA MULTA INVÁLIDO                                            ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "58",
							Descricao = "DATA DA MULTA INVÁLIDA                                              ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "60",
							Descricao = "MOVIMENTO PARA TÍTULO NÃO CADASTRADO                                ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "63",
							Descricao = "ENTRADA PARA TÍTULO JÁ CADASTRADO                                   ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "79",
							Descricao = "DATA DE JUROS DE MORA INVÁLIDA                                      ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "80",
							Descricao = "DATA DO DESCONTO INVÁLIDA                                           ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "86",
							Descricao = "SEU NÚMERO INVÁLIDO                                                 ",
							StatusTitulo = tRejeitado
						}
					}
				},
				#endregion

				#region 04
				new OcorrenciaBancaria
				{
					Codigo = "04",
					Descricao = "ALTERAÇÃO DE DADOS                                                              ",
					StatusTitulo =tConfirmado
				},
				#endregion

				#region 06
				new OcorrenciaBancaria
				{
					Codigo = "06",
					Descricao = "LIQUIDAÇÃO NORMAL                                                                         ",
					StatusTitulo = tBaixa,
					Motivos = new List<OcorrenciaBancariaMotivo>
					{
						new OcorrenciaBancariaMotivo
						{
							// Settlement occurrence 06 carries tBaixa, while its two reasons, 35
							// and 36, carry tNaoAltera. The levels are stored independently and
							// this class does not reconcile them. A consumer reading only the
							// reason's StatusTitulo sees NaoAlterar for a settled boleto, while
							// one reading only the occurrence's sees Baixado. Editing either value
							// therefore changes how settlement returns are classified by whichever
							// consumer reads that level.
							Codigo = "35",
							Descricao = "LIQUIDADO CORRESPONDENTE EM DINHEIRO                                ",
							StatusTitulo = tNaoAltera
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "36",
							Descricao = "LIQUIDADO CORRESPONDENTE EM CHEQUE                                  ",
							StatusTitulo = tNaoAltera
						}
					}
				},
				#endregion

				#region 09
				new OcorrenciaBancaria
				{
					Codigo = "09",
					Descricao = "BAIXA SIMPLES                                                                             ",
					StatusTitulo =tBaixa,
					Motivos = new List<OcorrenciaBancariaMotivo>
					{
						new OcorrenciaBancariaMotivo
						{
							// Write-off occurrence 09 lists seven reasons, 00, 09, 10, 13, 14, 15
							// and 17, each with tBaixa, so parent and reason agree and the status
							// is the same at either level. This list matches the one under
							// occurrence 10 in codes, texts and statuses. Editing one does not
							// update the other, so a change meant for both write-off kinds must be
							// made twice.
							Codigo = "00",
							Descricao = "OCORRÊNCIA ACEITA                                                   ",
							StatusTitulo = tBaixa
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "09",
							Descricao = "BAIXADO CONFORME INSTRUÇÕES DA AGÊNCIA                              ",
							StatusTitulo = tBaixa
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "10",
							Descricao = "BAIXA COMANDADA PELO CLIENTE                                        ",
							StatusTitulo = tBaixa
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "13",
							Descricao = "TÍTULO BAIXADO PELO BANCO POR DECURSO PRAZO                         ",
							StatusTitulo = tBaixa
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "14",
							Descricao = "TÍTULO PROTESTADO                                                   ",
							StatusTitulo = tBaixa
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "15",
							Descricao = "TÍTULO EXCLUÍDO                                                     ",
							StatusTitulo = tBaixa
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "17",
							Descricao = "TÍTULO BAIXADO TRANSFERIDO CARTEIRA                                 ",
							StatusTitulo =tBaixa
						}
					}
				},
				#endregion

				#region 10
				new OcorrenciaBancaria
				{
					Codigo = "10",
					Descricao = "BAIXA CONFIRMADA                                                                          ",
					StatusTitulo =tBaixa,
					Motivos = new List<OcorrenciaBancariaMotivo>
					{
						new OcorrenciaBancariaMotivo
						{
							// Occurrence 10 repeats the seven write-off reasons of 09 as new
							// objects. Because the parent and every reason map to tBaixa, a return
							// line with code 10 and any listed reason yields Baixado at both
							// levels. A reason code that is not listed, such as 16, finds no entry
							// here, and its handling depends on the caller.
							Codigo = "00",
							Descricao = "OCORRÊNCIA ACEITA                                                   ",
							StatusTitulo = tBaixa
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "09",
							Descricao = "BAIXADO CONFORME INSTRUÇÕES DA AGÊNCIA                              ",
							StatusTitulo = tBaixa
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "10",
							Descricao = "BAIXA COMANDADA PELO CLIENTE                                        ",
							StatusTitulo = tBaixa
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "13",
							Descricao = "TÍTULO BAIXADO PELO BANCO POR DECURSO PRAZO                         ",
							StatusTitulo = tBaixa
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "14",
							Descricao = "TÍTULO PROTESTADO                                                   ",
							StatusTitulo = tBaixa
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "15",
							Descricao = "TÍTULO EXCLUÍDO                                                     ",
							StatusTitulo = tBaixa
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "17",
							Descricao = "TÍTULO BAIXADO TRANSFERIDO CARTEIRA                                 ",
							StatusTitulo =tBaixa
						}
					}
				},
				#endregion

				#region 12
				new OcorrenciaBancaria
				{
					Codigo = "12",
					Descricao = "ABATIMENTO CONCEDIDO                                                            ",
					StatusTitulo = tConfirmado
				},
				#endregion

				#region 13
				new OcorrenciaBancaria
				{
					Codigo = "13",
					Descricao = "ABATIMENTO CANCELADO                                                            ",
					StatusTitulo =tConfirmado
				},
				#endregion

				#region 14
				new OcorrenciaBancaria
				{
					Codigo = "14",
					Descricao = "VENCIMENTO ALTERADO                                                             ",
					StatusTitulo =tConfirmado
				},
				#endregion
				
				#region 15
				new OcorrenciaBancaria
				{
					Codigo = "15",
					Descricao = "BAIXAS REJEITADAS                                                                         ",
					StatusTitulo =tRejeitado,
					Motivos = new List<OcorrenciaBancariaMotivo>
					{
						new OcorrenciaBancariaMotivo
						{
							// Rejected write-off occurrence 15 repeats the 49 reasons of the
							// entry-rejection list under 03, with the same codes, texts and
							// tRejeitado status, including 00. Each of the four rejection lists,
							// under 03, 15, 26 and 30, is its own literal. A reason added or
							// corrected in one list stays missing or unchanged in the other three
							// until it is edited there as well.
							Codigo = "00",
							Descricao = "OCORRÊNCIA ACEITA                                                   ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "01",
							Descricao = "CÓDIGO DO BANCO INVÁLIDO                                            ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "02",
							Descricao = "CÓDIGO DO REGISTRO DETALHE INVÁLIDO                                 ",
							StatusTitulo = tRejeitado
						}
						,
						new OcorrenciaBancariaMotivo
						{
							Codigo = "03",
							Descricao = "CÓDIGO DA OCORRÊNCIA INVÁLIDA                                       ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "04",
							Descricao = "CÓDIGO DE OCORRÊNCIA NÃO PERMITIDA PARA A CARTEIRA                  ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "05",
							Descricao = "CÓDIGO DE OCORRÊNCIA NÃO NUMÉRICO                                   ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "07",
							Descricao = "AGÊNCIA/CONTA/DIGITO INVÁLIDO                                       ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "08",
							Descricao = "NOSSO NÚMERO INVÁLIDO                                               ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "09",
							Descricao = "NOSSO NÚMERO DUPLICADO                                              ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "10",
							Descricao = "CARTEIRA INVÁLIDA                                                   ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "13",
							Descricao = "IDENTIFICAÇÃO DA EMISSÃO DO BLOQUETO INVÁLIDA                       ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "15",
							Descricao = "CARACTERÍSTICAS DA COBRANÇA INCOMPATÍVEIS                           ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "16",
							Descricao = "DATA DE VENCIMENTO INVÁLIDA                                         ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "17",
							Descricao = "DATA DE VENCIMENTO ANTERIOR A DATA DE EMISSÃO                       ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "18",
							Descricao = "VENCIMENTO FORA DO PRAZO DE OPERAÇÃO                                ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "20",
							Descricao = "VALOR DO TÍTULO INVÁLIDO                                            ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "21",
							Descricao = "ESPÉCIE DO TÍTULO INVÁLIDA                                          ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "22",
							Descricao = "ESPÉCIE NÃO PERMITIDA PARA A CARTEIRA                               ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "24",
							Descricao = "DATA DE EMISSÃO INVÁLIDA                                            ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "26",
							Descricao = "CÓDIGO DE JUROS DE MORA INVÁLIDO                                    ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "27",
							Descricao = "VALOR/TAXA DE JUROS DE MORA INVÁLIDO                                ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "28",
							Descricao = "CÓDIGO DE DESCONTO INVÁLIDO                                         ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "29",
							Descricao = "VALOR DO DESCONTO MAIOR/IGUAL AO VALOR DO TÍTULO                    ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "30",
							Descricao = "DESCONTO A CONCEDER NÃO CONFERE                                     ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "31",
							Descricao = "CONCESSÃO DE DESCONTO JÁ EXISTENTE ( DESCONTO ANTERIOR )            ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "32",
							Descricao = "VALOR DO IOF INVÁLIDO                                               ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "33",
							Descricao = "VALOR DO ABATIMENTO INVÁLIDO                                        ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "34",
							Descricao = "VALOR DO ABATIMENTO MAIOR/ IGUAL AO VALOR DO TÍTULO                 ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "36",
							Descricao = "CONCESSÃO ABATIMENTO - JÁ EXISTE ABATIMENTO ANTERIOR                ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "38",
							Descricao = "PRAZO PARA PROTESTO INVÁLIDO                                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "39",
							Descricao = "PEDIDO DE PROTESTO NÃO PERMITIDO PARA O TÍTULO                      ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "40",
							Descricao = "TÍTULO COM ORDEM DE PROTESTO EMITIDO                                ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "41",
							Descricao = "PEDIDO CANCELAMENTO/SUSTAÇÃO PARA TÍTULO SEM INSTRUÇÃO DE PROTESTO  ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "42",
							Descricao = "CÓDIGO PARA BAIXA/DEVOLUÇÃO INVÁLIDO                                ",
							StatusTitulo = tRejeitado
						},new OcorrenciaBancariaMotivo
						{
							Codigo = "44",
							Descricao = "AGÊNCIA CEDENTE NÃO PREVISTA                                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "45",
							Descricao = "NOME DO SACADO NÃO INFORMADO                                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "46",
							Descricao = "TIPO/NÚMERO DE INSCRIÇÃO DO SACADO INVÁLIDOS                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "47",
							Descricao = "ENDEREÇO DO SACADO NÃO INFORMADO                                    ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "48",
							Descricao = "CEP INVÁLIDO                                                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "50",
							Descricao = "CEP REFERENTE A UM BANCO CORRESPONDENTE                             ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "53",
							Descricao = "TIPO DE INSCRIÇÃO DO SACADOR AVALISTA INVÁLIDOS                     ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "54",
							Descricao = "SACADOR/AVALISTA NÃO INFORMADO                                      ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "57",
							Descricao = "CÓDIGO DA MULTA INVÁLIDO                                            ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "58",
							Descricao = "DATA DA MULTA INVÁLIDA                                              ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "60",
							Descricao = "MOVIMENTO PARA TÍTULO NÃO CADASTRADO                                ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "63",
							Descricao = "ENTRADA PARA TÍTULO JÁ CADASTRADO                                   ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "79",
							Descricao = "DATA DE JUROS DE MORA INVÁLIDA                                      ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "80",
							Descricao = "DATA DO DESCONTO INVÁLIDA                                           ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "86",
							Descricao = "SEU NÚMERO INVÁLIDO                                                 ",
							StatusTitulo = tRejeitado
						}
					}
				},
				#endregion

				#region 17
				new OcorrenciaBancaria
				{
					Codigo = "17",
					Descricao = "LIQUIDAÇÃO DE TÍTULOS NÃO REGISTRADO                                                      ",
					StatusTitulo = tNaoAltera,
					Motivos = new List<OcorrenciaBancariaMotivo>
					{
						new OcorrenciaBancariaMotivo
						{
							// Occurrence 17 and both its reasons, 35 and 36, use tNaoAltera, so
							// here, unlike 06, the parent and reason levels agree. The reason
							// texts match those under 06 (settlement through a correspondent, in
							// cash or by cheque), but they are separate objects and must be edited
							// in both places.
							Codigo = "35",
							Descricao = "LIQUIDADO CORRESPONDENTE EM DINHEIRO                                ",
							StatusTitulo = tNaoAltera
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "36",
							Descricao = "LIQUIDADO CORRESPONDENTE EM CHEQUE                                  ",
							StatusTitulo = tNaoAltera
						}
					}
				},
				#endregion

				#region 19
				new OcorrenciaBancaria
				{
					Codigo = "19",
					Descricao = "CONFIRMA RECEBIMENTO DE INSTRUÇÃO DE PROTESTO                                   ",
					StatusTitulo = tConfirmado
				},
				#endregion

				#region 20
				new OcorrenciaBancaria
				{
					Codigo = "20",
					Descricao = "CONFIRMA RECEBIMENTO DE INSTRUÇÃO DE SUSTAÇÃO DE PROTESTO                       ",
					StatusTitulo = tConfirmado
				},
				#endregion

				#region 21
				new OcorrenciaBancaria
				{
					Codigo = "21",
					Descricao = "CONFIRMA RECEBIMENTO DE INSTRUÇÃO DE NÃO PROTESTAR                              ",
					StatusTitulo = tConfirmado
				},
				#endregion

				#region 26
				new OcorrenciaBancaria
				{
					Codigo = "26",
					Descricao = "INSTRUÇÕES REJEITADAS                                                                     ",
					StatusTitulo = tRejeitado,					
					Motivos = new List<OcorrenciaBancariaMotivo>
					{
						new OcorrenciaBancariaMotivo
						{
							// Rejected-instruction occurrence 26 carries the same 49-reason
							// rejection list as 03 and 15, each reason set to tRejeitado. The
							// parent status matches, so a consumer gets Rejeitado whichever level
							// it reads. Reason 00 is listed with tRejeitado as well, exactly as in
							// the other rejection lists.
							Codigo = "00",
							Descricao = "OCORRÊNCIA ACEITA                                                   ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "01",
							Descricao = "CÓDIGO DO BANCO INVÁLIDO                                            ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "02",
							Descricao = "CÓDIGO DO REGISTRO DETALHE INVÁLIDO                                 ",
							StatusTitulo = tRejeitado
						}
						,
						new OcorrenciaBancariaMotivo
						{
							Codigo = "03",
							Descricao = "CÓDIGO DA OCORRÊNCIA INVÁLIDA                                       ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "04",
							Descricao = "CÓDIGO DE OCORRÊNCIA NÃO PERMITIDA PARA A CARTEIRA                  ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "05",
							Descricao = "CÓDIGO DE OCORRÊNCIA NÃO NUMÉRICO                                   ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "07",
							Descricao = "AGÊNCIA/CONTA/DIGITO INVÁLIDO                                       ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "08",
							Descricao = "NOSSO NÚMERO INVÁLIDO                                               ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "09",
							Descricao = "NOSSO NÚMERO DUPLICADO                                              ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "10",
							Descricao = "CARTEIRA INVÁLIDA                                                   ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "13",
							Descricao = "IDENTIFICAÇÃO DA EMISSÃO DO BLOQUETO INVÁLIDA                       ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "15",
							Descricao = "CARACTERÍSTICAS DA COBRANÇA INCOMPATÍVEIS                           ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "16",
							Descricao = "DATA DE VENCIMENTO INVÁLIDA                                         ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "17",
							Descricao = "DATA DE VENCIMENTO ANTERIOR A DATA DE EMISSÃO                       ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "18",
							Descricao = "VENCIMENTO FORA DO PRAZO DE OPERAÇÃO                                ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "20",
							Descricao = "VALOR DO TÍTULO INVÁLIDO                                            ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "21",
							Descricao = "ESPÉCIE DO TÍTULO INVÁLIDA                                          ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "22",
							Descricao = "ESPÉCIE NÃO PERMITIDA PARA A CARTEIRA                               ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "24",
							Descricao = "DATA DE EMISSÃO INVÁLIDA                                            ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "26",
							Descricao = "CÓDIGO DE JUROS DE MORA INVÁLIDO                                    ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "27",
							Descricao = "VALOR/TAXA DE JUROS DE MORA INVÁLIDO                                ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "28",
							Descricao = "CÓDIGO DE DESCONTO INVÁLIDO                                         ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "29",
							Descricao = "VALOR DO DESCONTO MAIOR/IGUAL AO VALOR DO TÍTULO                    ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "30",
							Descricao = "DESCONTO A CONCEDER NÃO CONFERE                                     ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "31",
							Descricao = "CONCESSÃO DE DESCONTO JÁ EXISTENTE ( DESCONTO ANTERIOR )            ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "32",
							Descricao = "VALOR DO IOF INVÁLIDO                                               ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "33",
							Descricao = "VALOR DO ABATIMENTO INVÁLIDO                                        ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "34",
							Descricao = "VALOR DO ABATIMENTO MAIOR/ IGUAL AO VALOR DO TÍTULO                 ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "36",
							Descricao = "CONCESSÃO ABATIMENTO - JÁ EXISTE ABATIMENTO ANTERIOR                ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "38",
							Descricao = "PRAZO PARA PROTESTO INVÁLIDO                                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "39",
							Descricao = "PEDIDO DE PROTESTO NÃO PERMITIDO PARA O TÍTULO                      ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "40",
							Descricao = "TÍTULO COM ORDEM DE PROTESTO EMITIDO                                ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "41",
							Descricao = "PEDIDO CANCELAMENTO/SUSTAÇÃO PARA TÍTULO SEM INSTRUÇÃO DE PROTESTO  ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "42",
							Descricao = "CÓDIGO PARA BAIXA/DEVOLUÇÃO INVÁLIDO                                ",
							StatusTitulo = tRejeitado
						},new OcorrenciaBancariaMotivo
						{
							Codigo = "44",
							Descricao = "AGÊNCIA CEDENTE NÃO PREVISTA                                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "45",
							Descricao = "NOME DO SACADO NÃO INFORMADO                                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "46",
							Descricao = "TIPO/NÚMERO DE INSCRIÇÃO DO SACADO INVÁLIDOS                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "47",
							Descricao = "ENDEREÇO DO SACADO NÃO INFORMADO                                    ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "48",
							Descricao = "CEP INVÁLIDO                                                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "50",
							Descricao = "CEP REFERENTE A UM BANCO CORRESPONDENTE                             ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "53",
							Descricao = "TIPO DE INSCRIÇÃO DO SACADOR AVALISTA INVÁLIDOS                     ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "54",
							Descricao = "SACADOR/AVALISTA NÃO INFORMADO                                      ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "57",
							Descricao = "CÓDIGO DA MULTA INVÁLIDO                                            ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "58",
							Descricao = "DATA DA MULTA INVÁLIDA                                              ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "60",
							Descricao = "MOVIMENTO PARA TÍTULO NÃO CADASTRADO                                ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "63",
							Descricao = "ENTRADA PARA TÍTULO JÁ CADASTRADO                                   ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "79",
							Descricao = "DATA DE JUROS DE MORA INVÁLIDA                                      ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "80",
							Descricao = "DATA DO DESCONTO INVÁLIDA                                           ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "86",
							Descricao = "SEU NÚMERO INVÁLIDO                                                 ",
							StatusTitulo = tRejeitado
						}
					}
				},
				#endregion

				#region 30
				new OcorrenciaBancaria
				{
					Codigo = "30",
					Descricao = "ALTERAÇÃO DE OUTROS DADOS REJEITADOS                                                      ",
					StatusTitulo =tNaoAltera,
					Motivos = new List<OcorrenciaBancariaMotivo>
					{
						new OcorrenciaBancariaMotivo
						{
							// Occurrence 30 is set to tNaoAltera at its own level, while each of
							// its 49 reasons, copied from the rejection list, is set to
							// tRejeitado. As with 06, both levels are kept as written, and the
							// status a boleto ends up with depends on which level the consumer
							// reads. Changing the parent's status alone leaves every reason's
							// value unchanged.
							Codigo = "00",
							Descricao = "OCORRÊNCIA ACEITA                                                   ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "01",
							Descricao = "CÓDIGO DO BANCO INVÁLIDO                                            ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "02",
							Descricao = "CÓDIGO DO REGISTRO DETALHE INVÁLIDO                                 ",
							StatusTitulo = tRejeitado
						}
						,
						new OcorrenciaBancariaMotivo
						{
							Codigo = "03",
							Descricao = "CÓDIGO DA OCORRÊNCIA INVÁLIDA                                       ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "04",
							Descricao = "CÓDIGO DE OCORRÊNCIA NÃO PERMITIDA PARA A CARTEIRA                  ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "05",
							Descricao = "CÓDIGO DE OCORRÊNCIA NÃO NUMÉRICO                                   ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "07",
							Descricao = "AGÊNCIA/CONTA/DIGITO INVÁLIDO                                       ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "08",
							Descricao = "NOSSO NÚMERO INVÁLIDO                                               ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "09",
							Descricao = "NOSSO NÚMERO DUPLICADO                                              ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "10",
							Descricao = "CARTEIRA INVÁLIDA                                                   ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "13",
							Descricao = "IDENTIFICAÇÃO DA EMISSÃO DO BLOQUETO INVÁLIDA                       ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "15",
							Descricao = "CARACTERÍSTICAS DA COBRANÇA INCOMPATÍVEIS                           ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "16",
							Descricao = "DATA DE VENCIMENTO INVÁLIDA                                         ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "17",
							Descricao = "DATA DE VENCIMENTO ANTERIOR A DATA DE EMISSÃO                       ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "18",
							Descricao = "VENCIMENTO FORA DO PRAZO DE OPERAÇÃO                                ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "20",
							Descricao = "VALOR DO TÍTULO INVÁLIDO                                            ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "21",
							Descricao = "ESPÉCIE DO TÍTULO INVÁLIDA                                          ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "22",
							Descricao = "ESPÉCIE NÃO PERMITIDA PARA A CARTEIRA                               ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "24",
							Descricao = "DATA DE EMISSÃO INVÁLIDA                                            ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "26",
							Descricao = "CÓDIGO DE JUROS DE MORA INVÁLIDO                                    ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "27",
							Descricao = "VALOR/TAXA DE JUROS DE MORA INVÁLIDO                                ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "28",
							Descricao = "CÓDIGO DE DESCONTO INVÁLIDO                                         ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "29",
							Descricao = "VALOR DO DESCONTO MAIOR/IGUAL AO VALOR DO TÍTULO                    ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "30",
							Descricao = "DESCONTO A CONCEDER NÃO CONFERE                                     ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "31",
							Descricao = "CONCESSÃO DE DESCONTO JÁ EXISTENTE ( DESCONTO ANTERIOR )            ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "32",
							Descricao = "VALOR DO IOF INVÁLIDO                                               ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "33",
							Descricao = "VALOR DO ABATIMENTO INVÁLIDO                                        ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "34",
							Descricao = "VALOR DO ABATIMENTO MAIOR/ IGUAL AO VALOR DO TÍTULO                 ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "36",
							Descricao = "CONCESSÃO ABATIMENTO - JÁ EXISTE ABATIMENTO ANTERIOR                ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "38",
							Descricao = "PRAZO PARA PROTESTO INVÁLIDO                                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "39",
							Descricao = "PEDIDO DE PROTESTO NÃO PERMITIDO PARA O TÍTULO                      ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "40",
							Descricao = "TÍTULO COM ORDEM DE PROTESTO EMITIDO                                ",
							StatusTitulo =tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "41",
							Descricao = "PEDIDO CANCELAMENTO/SUSTAÇÃO PARA TÍTULO SEM INSTRUÇÃO DE PROTESTO  ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "42",
							Descricao = "CÓDIGO PARA BAIXA/DEVOLUÇÃO INVÁLIDO                                ",
							StatusTitulo = tRejeitado
						},new OcorrenciaBancariaMotivo
						{
							Codigo = "44",
							Descricao = "AGÊNCIA CEDENTE NÃO PREVISTA                                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "45",
							Descricao = "NOME DO SACADO NÃO INFORMADO                                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "46",
							Descricao = "TIPO/NÚMERO DE INSCRIÇÃO DO SACADO INVÁLIDOS                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "47",
							Descricao = "ENDEREÇO DO SACADO NÃO INFORMADO                                    ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "48",
							Descricao = "CEP INVÁLIDO                                                        ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "50",
							Descricao = "CEP REFERENTE A UM BANCO CORRESPONDENTE                             ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "53",
							Descricao = "TIPO DE INSCRIÇÃO DO SACADOR AVALISTA INVÁLIDOS                     ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "54",
							Descricao = "SACADOR/AVALISTA NÃO INFORMADO                                      ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "57",
							Descricao = "CÓDIGO DA MULTA INVÁLIDO                                            ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "58",
							Descricao = "DATA DA MULTA INVÁLIDA                                              ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "60",
							Descricao = "MOVIMENTO PARA TÍTULO NÃO CADASTRADO                                ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "63",
							Descricao = "ENTRADA PARA TÍTULO JÁ CADASTRADO                                   ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "79",
							Descricao = "DATA DE JUROS DE MORA INVÁLIDA                                      ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "80",
							Descricao = "DATA DO DESCONTO INVÁLIDA                                           ",
							StatusTitulo = tRejeitado
						},
						new OcorrenciaBancariaMotivo
						{
							Codigo = "86",
							Descricao = "SEU NÚMERO INVÁLIDO                                                 ",
							StatusTitulo = tRejeitado
						}
					}
				},
				#endregion
			};
		}

		/// <summary>
		/// Maps document species codes to their full descriptions. It has the same six keys as
		/// ObterSiglaEspeciesDeDocumentos, "01" to "05" and "99", so one code can be turned into
		/// both a name and an abbreviation. A new Dictionary is built on each call, so callers may
		/// change it freely.
		/// </summary>
		public override Dictionary<string, string> ObterEspeciesDeDocumentos()
		{
			// Values keep their trailing-space padding to a common width, and callers receive them
			// unchanged. The collection initializer calls Dictionary.Add for each pair, so a
			// repeated key would throw ArgumentException when this method runs, not at compile
			// time. A code that is not listed, such as "06", is absent: the indexer throws
			// KeyNotFoundException for it, while TryGetValue returns false.
			return new Dictionary<string, string>
			{
				{ "01","DUPLICATA MERCANTIL " },
				{ "02","NOTA PROMISSÓRIA    " },
				{ "03","RECIBO              " },
				{ "04","NOTA DE SEGURO      " },
				{ "05","CHEQUE              " },
				{ "99","OUTROS              " }
			};
		}
		/// <summary>
		/// Abbreviations for the same species codes as ObterEspeciesDeDocumentos. Neither method
		/// reads the other, so adding or removing a species means editing both, or a code will
		/// translate in one table and be missing from the other.
		/// </summary>
		public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
		{
			// Each abbreviation is padded to four characters: "DM" becomes "DM  " and "OUT"
			// becomes "OUT ", so all values share one width. As in the species table, a duplicate
			// key makes Add throw when the dictionary is built.
			return new Dictionary<string, string>
			{
				{ "01","DM  " },
				{ "02","NP  " },
				{ "03","RC  " },
				{ "04","NS  " },
				{ "05","CH  " },
				{ "99","OUT " }
			};
		}
		/// <summary>
		/// Returns the remittance actions, the instruction codes sent to the bank, as a new
		/// dictionary per call. These keys belong to a different code space from the return
		/// occurrences above. "09" here is PROTESTAR, while occurrence "09" is BAIXA SIMPLES, so
		/// neither table may be searched with the other's codes.
		/// </summary>
		public override Dictionary<string, string> ObterAcoesDaRemessa()
		{
			// Eleven actions are listed, keyed from "01" to "32" with gaps, and each text is
			// padded with trailing spaces to a common width. For example, "BAIXA POR TER SIDO
			// PROTESTADO", 29 characters long, gets one space. Dictionary does not guarantee
			// enumeration order, so a caller that needs the listed order should sort by key.
			return new Dictionary<string, string>
			{
				{ "01", "REMESSA                       "},
				{ "02", "PEDIDO DE BAIXA               "},
				{ "04", "CONCESSÃO DE ABATIMENTO       "},
				{ "05", "CANCELAMENTO DE ABATIMENTO    "},
				{ "06", "ALTERAÇÃO DO VENCIMENTO       "},
				{ "08", "ALTERAÇÃO DO SEU NÚMERO       "},
				{ "09", "PROTESTAR                     "},
				{ "10", "NÃO PROTESTAR                 "},
				{ "18", "SUSTAR O PROTESTO             "},
				{ "31", "ALTERAÇÃO DE OUTROS DADOS     "},
				{ "32", "BAIXA POR TER SIDO PROTESTADO "}
			};
		}
	}
}
