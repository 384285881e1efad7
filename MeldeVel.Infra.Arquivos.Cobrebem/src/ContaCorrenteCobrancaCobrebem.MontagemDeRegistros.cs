/*
 * Rewrites fixed-width remittance lines into another 400-character layout, with bank code 611 in
 * the header. Most builders take an input line and copy, blank or overwrite fields at fixed
 * positions, or append fields in order until the line reaches 400 characters. Context structs
 * passed by ref carry the shared state: the index into DocumentosCobranca, the current document
 * (ultimoDocumento) and the lines already produced (novasLinhas), whose count plus one gives each
 * record's sequence number. A detail builder must run first for each document, because it sets
 * ultimoDocumento and advances the index that the instruction, message and invoice builders then
 * read.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.Cobrebem.Lotes;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;
using NReco.PdfGenerator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes
{
	public partial class ContaCorrenteCobrancaCobrebem : IContaCorrenteCobrancaCobrebem, IContaCorrenteCobranca
	{
        private string ApplySecondAndThirdDiscounts(string linha, ref BoletoRecordContext c)
		{
			// The second and third discounts are written before the early return below, so they
			// reach the line whether or not the bank issues the slip. Dots and commas are
			// stripped, so "12,50" becomes "1250" and is left-padded to the 13 digits
			// "0000000001250" for the range 241–253.
			if (c.meusDadoAtual.ContainsKey("ValorDesconto2"))
			{
				// Only the value key is checked, so a present ValorDesconto2 also requires a
				// readable DataLimiteDesconto2.
				DateTime dataDesconto2 = Convert.ToDateTime(c.meusDadoAtual["DataLimiteDesconto2"]);
				string valor2 = c.meusDadoAtual["ValorDesconto2"].Replace(",", "").Replace(".", "");
				linha = linha.InsertWithRemove(235, 240, dataDesconto2.ToString("ddMMyy"));
				linha = linha.InsertWithRemove(241, 253, valor2.PadLeft(12 + 1, '0'));
			}

			if (c.meusDadoAtual.ContainsKey("ValorDesconto3"))
			{
				DateTime dataDesconto3 = Convert.ToDateTime(c.meusDadoAtual["DataLimiteDesconto3"]);
				string valor3 = c.meusDadoAtual["ValorDesconto3"].Replace(",", "").Replace(".", "");
				linha = linha.InsertWithRemove(254, 259, dataDesconto3.ToString("ddMMyy"));
				linha = linha.InsertWithRemove(260, 272, valor3.PadLeft(12 + 1, '0'));
			}
			// When the bank issues the slip, the 40 characters at 165–204 are blanked as well.
			if (!BancoEmiteBoleto) return linha;

			linha = linha.InsertWithRemove(165, 204, ' '.ToString().PadLeft(40, ' '));
			return linha;
		}

		internal static string ClearReservedArea(string linha)
		{
			// Blanks positions 101–394; the 294 spaces exactly fill that span.
			var novaLinha = linha.InsertWithRemove(101, 394, " ".PadRight(294));
			return novaLinha;
		}

		internal static string GetInstructionLine(int instrucaoIndex, List<string> instrucoes)
		{
			// Index is 1-based: with two messages, index 3 gets 100 blanks. An index of 0 would
			// read position -1.
			var mensagem = instrucoes.Count >= instrucaoIndex ? instrucoes[instrucaoIndex - 1] : " ".PadLeft(100);
			return mensagem;
		}

		private string BuildInstructionRecord(string linha, ref DetailRecordContext c)
		{
			// Message order decides which texts survive: fine/interest first, protest second, then
			// the slip instructions. Only the first five fit in the record, so later ones are
			// dropped.
			var mensagens = new List<string>();

			// The "<b>" tag is removed because the fixed-width record carries plain text only.
			var instrucaoDeMulta = this.ObterInstrucaoDeMultaEJuros(c.ultimoDocumento)?.Replace("<b>", "");
			if (!string.IsNullOrEmpty(instrucaoDeMulta))
				mensagens.Add(instrucaoDeMulta);

			var instrucaoDeProtesto = this.ObterInstrucaoDeProtesto(c.ultimoDocumento);
			if (!string.IsNullOrEmpty(instrucaoDeProtesto))
				mensagens.Add(instrucaoDeProtesto);

            foreach (var instrucao in c.instrucaoBoletoArray)
            {
                mensagens.Add(instrucao);
            }

            // Layout: the first character of the input, "0", five 69-character message slots, 47
            // blanks and a 6-digit sequence, which comes to 400 characters. Longer messages are
            // cut at 69.
            string novaLinha = linha.Substring(0, 1);
			novaLinha += 0.To<string>();
			novaLinha += GetInstructionLine(1, mensagens).PadRight(69).Substring(0, 69);
			novaLinha += GetInstructionLine(2, mensagens).PadRight(69).Substring(0, 69);
			novaLinha += GetInstructionLine(3, mensagens).PadRight(69).Substring(0, 69);
			novaLinha += GetInstructionLine(4, mensagens).PadRight(69).Substring(0, 69);
			novaLinha += GetInstructionLine(5, mensagens).PadRight(69).Substring(0, 69);
			novaLinha += " ".PadRight(47, " ".To<char>());
			novaLinha += (c.novasLinhas.Count() + 1).ToString().PadLeft(6, '0');

			return novaLinha;
		}

		private string BuildDetailRecord(string linha, ref DetailRecordContext c)
		{
			// Each call consumes the next document and advances indiceDetalhe at the end, so calls
			// must follow the order of DocumentosCobranca.
			c.ultimoDocumento = DocumentosCobranca[c.indiceDetalhe];

			// "N2" and "N4" can insert group separators, which is why both "." and "," are
			// removed. For example, a value fine of 1500 formats as "1,500.00" and becomes
			// "150000".
			string valorDeMultaString = (MultaEmPercentual ? Multa.ToString("N4") : Multa.ToString("N2")).Replace(".", "").Replace(",", "");

			// "0" means no fine, "2" a percentage, "1" a fixed value. With no fine, the value and
			// day fields below are written as zeros.
			string tipoMulta = Multa > 0 ? (MultaEmPercentual ? "2" : "1") : "0";

			// Takes 14 characters at offset 62, drops leading zeros and left-pads to 11; a number
			// with more than 11 significant digits stays longer than 11.
			string brank_mulgo = linha.Substring(62, 14).TrimStart('0').PadLeft(11, '0');

            string brank_mulgo_ = tipoMulta == "0" ? "0" : valorDeMultaString;

            var aplicarMultaAposDiaDoVencimento = tipoMulta == "0" ? "00" : AplicarMultaAposDiaDoVencimento.ToString("00");
            // Positions 1–37 receive the input's own first 37 characters. Later calls that pass
            // linha.Substring(n-1, …) for position n likewise keep those fields where they were,
            // so only the literal and computed fields change.
            var novaLinha = linha.InsertWithRemove(1, 37, linha.Substring(0, 37));

			novaLinha = novaLinha.InsertWithRemove(38, 62						, c.ultimoDocumento?.NumeroControle.PadRight(25, ' '));
			novaLinha = novaLinha.InsertWithRemove(63, 73						, brank_mulgo);
			novaLinha = novaLinha.InsertWithRemove(74, 86						, "0".PadRight(13, '0'));
			novaLinha = novaLinha.InsertWithRemove(87, 89						, " ".PadRight(3 , ' '));
			novaLinha = novaLinha.InsertWithRemove(90, 90						, tipoMulta);
			novaLinha = novaLinha.InsertWithRemove(91, 103					, brank_mulgo_.PadLeft(13, '0'));
			novaLinha = novaLinha.InsertWithRemove(104, 105					, aplicarMultaAposDiaDoVencimento);
			novaLinha = novaLinha.InsertWithRemove(106, 107					, " ".PadRight(2 , ' '));
			novaLinha = novaLinha.InsertWithRemove(108, 108					, "1");
			novaLinha = novaLinha.InsertWithRemove(109, 142					, linha.Substring(108, 34));
			novaLinha = novaLinha.InsertWithRemove(143, 147					, "0".PadLeft(5, '0'));
			novaLinha = novaLinha.InsertWithRemove(148, 149					, linha.Substring(147, 2));
			novaLinha = novaLinha.InsertWithRemove(150, 150					, linha.Substring(149, 1));
			novaLinha = novaLinha.InsertWithRemove(151, 156					, linha.Substring(150, 6));
			novaLinha = novaLinha.InsertWithRemove(157, 158					, linha.Substring(156, 2));
			novaLinha = novaLinha.InsertWithRemove(159, 160					, linha.Substring(158, 2));
            novaLinha = novaLinha.InsertWithRemove(161, 173					, linha.Substring(160, 13));
			novaLinha = novaLinha.InsertWithRemove(174, 179					, linha.Substring(173, 6));
			novaLinha = novaLinha.InsertWithRemove(180, 192					, linha.Substring(179, 13));
			novaLinha = novaLinha.InsertWithRemove(193, 205					, "0".PadLeft(13, '0'));
			novaLinha = novaLinha.InsertWithRemove(206, 218					, linha.Substring(205, 13));
			novaLinha = novaLinha.InsertWithRemove(219, 220					, linha.Substring(218, 2));
			novaLinha = novaLinha.InsertWithRemove(221, 234					, linha.Substring(220, 14));
			novaLinha = novaLinha.InsertWithRemove(235, 351					, linha.Substring(234, 117));
			novaLinha = novaLinha.InsertWithRemove(352, 391					, linha.Substring(351, 40));
			// Protest days are written as two digits, so 5 becomes "05".
			novaLinha = novaLinha.InsertWithRemove(392, 393					, ProtestarEmDias.ToString("00"));
			novaLinha = novaLinha.InsertWithRemove(394, 394					, "0");
			// The sequence is the next line number in the output, since novasLinhas holds the
			// lines already written.
			novaLinha = novaLinha.InsertWithRemove(395, 400					, (c.novasLinhas.Count + 1).ToString().PadLeft(6, '0'));

			c.indiceDetalhe++;
			// Sets the flag named for the type-4 invoice record that BuildInvoiceRecord produces.
			c.gerarRegistro4NotaFiscal = true;
			return novaLinha;
        }

		private string BuildInvoiceRecord(ref DetailRecordContext c)
		{
            // Reads the document chosen by BuildDetailRecord, so this must run after it. Only the
            // first invoice is used, and with none the method returns null rather than a line.
            INotaFiscal notaFiscal = c.ultimoDocumento.NotasFiscais.FirstOrDefault();
			if (notaFiscal == null) return null;

			var novaLinha = String.Empty;

			AdicionarCampoNaNovaLinha(ref novaLinha, "4", 1, false, ' ', false);                                                                                    //Tipo Registro

			AdicionarCampoNaNovaLinha(ref novaLinha, notaFiscal.Numero, 15, false, '0', true);                                                                      //Numero NF

			// As in the fine value, "N2" may add group separators: 1234.5 gives "1,234.50", which
			// becomes "123450".
			AdicionarCampoNaNovaLinha(ref novaLinha, notaFiscal.ValorNota.ToString("N2").RemoveCharacter(".,", ""), 13, false, '0', true);                          //Valor NF
			
			AdicionarCampoNaNovaLinha(ref novaLinha, notaFiscal.DataEmissao.ToString("ddMMyyyy"), 8, false, ' ', false);                                            //Data Emissao
			
			AdicionarCampoNaNovaLinha(ref novaLinha, notaFiscal.Chave, 44, false, ' ', false);                                                                      //Chave NF
			
			AdicionarCampoNaNovaLinha(ref novaLinha, " ", 313, false, ' ', false);                                                                                  //Brancos
		
			// The fixed widths add up to 394 (1+15+13+8+44+313) plus this 6-digit sequence, giving
			// 400.
			AdicionarCampoNaNovaLinha(ref novaLinha, (c.novasLinhas.Count + 1), 6, false, '0', true);

			AdicionarCampoNaNovaLinha(ref novaLinha, novaLinha, 400, true, ' ', false);

			return novaLinha;

        }

		private string BuildTrailerRecord(string linha, ref DetailRecordContext c)
		{
			int indiceFinal = c.novasLinhas.Count() + 1;

			var novaLinha = linha.InsertWithRemove(1, 1, '9'.ToString());
			// The line is padded to 400 before the blanking and sequence steps, so a shorter input
			// still ends with the sequence at 395–400.
			novaLinha = novaLinha.PadRight(400, ' ');
			novaLinha = novaLinha.InsertWithRemove(2, 394, " ".PadRight(393));
			novaLinha = novaLinha.InsertWithRemove(395, 400, indiceFinal.ToString().PadLeft(6, '0'));
			return novaLinha;
		}

		private string BuildCedenteAccountField(ref HeaderRecordContext c)
		{
			string agCedente;

			if (CedenteArquivoDiferenteBoleto)
			{
				// Agency takes only the part before "-", so "123-4" becomes "0123". Both parts are
				// padded and then cut, keeping the leftmost 4 and 10 characters, for 14 in all.
				agCedente = AgenciaCedenteRemessa.Split('-')[0].PadLeft(4, '0').Substring(0, 4);
				agCedente += ContaCedenteRemessa.NoSimbols().PadLeft(10, '0').Substring(0, 10);
				return agCedente;
			}

			agCedente = ContaCedente.NumeroDaAgencia.Split('-')[0].PadLeft(4, '0').Substring(0, 4);
			agCedente += ContaCedente.NumeroDaConta.NoSimbols().PadLeft(10, '0').Substring(0, 10);
			return agCedente;
		}

		private string BuildAgreementCodeField(ref HeaderRecordContext c)
		{
			
			string codigoDeConvenio;

			// "123456-7" gives "000123456" + "7". Without a hyphen the code goes through To<int>
			// and is padded, so "42" becomes "0000000042". Parts after a second hyphen are
			// ignored, and an empty check digit becomes "0".
			string[] numeroConvenioSplit = CodigoConvenio.Split('-');

			if (numeroConvenioSplit.Length > 1)
			{
				codigoDeConvenio = numeroConvenioSplit[0].PadLeft(9, '0').Substring(0, 9);
				codigoDeConvenio += numeroConvenioSplit[1].PadLeft(1, '0').Substring(0, 1);

				return codigoDeConvenio;
			}

			codigoDeConvenio = CodigoConvenio.To<int>().ToString().PadLeft(10, '0').Substring(0, 10);

			return codigoDeConvenio;
		}

		private string BuildHeaderRecord(string linha, ref HeaderRecordContext c)
		{
			// Header layout: 26 + 14 + 6 + 30 + 3 + 15 + 6 + 294 + 6 characters = 400. Spans
			// copied from the input keep their original offsets.
			var novaLinha = linha.Substring(0, 26);
			novaLinha += BuildCedenteAccountField(ref c);
			novaLinha += " ".PadRight(6);
			novaLinha += linha.Substring(46, 30);
			novaLinha += "611";
			novaLinha += "BANCO PAULISTA".PadRight(15);
			novaLinha += linha.Substring(94, 6);
			novaLinha += " ".PadRight(294);
            novaLinha += linha.Substring(394, 6);  
            return novaLinha;
		}

		private string GetModalityCode(ref HeaderRecordContext c)
		{
			// Any modality not listed, including future enum values, falls through to "1".
			switch (ModalidadeDeCobranca)
			{
				case ModalidadeDeBoletoEnum.CobrancaVinculada:
					return "2";                                         //Cobrança vinculada
				case ModalidadeDeBoletoEnum.CobrancaCaucionada:
					return "4";                                        //Cobrança Caucionada
				case ModalidadeDeBoletoEnum.CobrancaDescontada:
					return "5";                                        //Cobrança Descontada

				case ModalidadeDeBoletoEnum.CobrancaSimples:
				case ModalidadeDeBoletoEnum.CarteiraCedente:
				case ModalidadeDeBoletoEnum.CarteiraCedenteRegistradoCobreBem:
				default:
					return "1";													//Cobrança simples
			}
		}

		private string BuildSacadoDetailRecord(string linha, ref HeaderRecordContext c)
		{
			// Stores the document in the context so that a later BuildMessageRecord can read its
			// fine and protest texts. The index then advances at the end of this method.
			c.ultimoDocumento = DocumentosCobranca[c.indiceDetalhe];

			string cidadeCedente = " ";
			string ufCedente = " ";

			// City and state come from the document's Sacado; without a document they stay single
			// blanks, padded to 15 and 2.
			if (c.ultimoDocumento != null)
			{
				cidadeCedente = c.ultimoDocumento.Sacado.Cidade;
				ufCedente = c.ultimoDocumento.Sacado.Uf;
			}

			string novaLinha = linha.Substring(0, 1);
			novaLinha += " ".PadRight(16);
			// Assumes an input line of at least 400 characters: the last copy reads offset 394.
			// Due date (173,6) and amount (179,13) are copied twice, once after the agreement code
			// and again further on. From the modality code onward, most copied fields land at
			// their input offsets, and the appended widths total 400.
			novaLinha += BuildCedenteAccountField(ref c);
			novaLinha += " ".PadRight(6);
			novaLinha += linha.Substring(37, 25).Trim().PadRight(21).Substring(0, 21);
			novaLinha += linha.Substring(70, 12);															//NOSSO NUMERO
			novaLinha += BuildAgreementCodeField(ref c);
			novaLinha += " ".PadRight(8);

			novaLinha += linha.Substring(173, 6);                                           //VENCIMENTO
			novaLinha += linha.Substring(179, 13);                                          //VALOR
			novaLinha += GetModalityCode(ref c);
			novaLinha += linha.Substring(108, 2);
			novaLinha += linha.Substring(110, 10);
			novaLinha += linha.Substring(120, 6);
			novaLinha += linha.Substring(126, 13);
			novaLinha += '0'.ToString().PadLeft(7, '0');
			novaLinha += " ".PadRight(1);
			novaLinha += linha.Substring(147, 2);
			novaLinha += "N";
			novaLinha += linha.Substring(150, 6);                                           //DATA DE EMISSÃO 
			novaLinha += linha.Substring(156, 4);
			novaLinha += linha.Substring(160, 13);
			novaLinha += linha.Substring(173, 6);
			novaLinha += linha.Substring(179, 13);
			novaLinha += linha.Substring(192, 26);
			novaLinha += linha.Substring(218, 96);
			novaLinha += " ".PadRight(12);
			novaLinha += linha.Substring(326, 8);

			novaLinha += cidadeCedente.NoAccents().PadRight(15, ' ').Substring(0, 15); //Municipio
			novaLinha += ufCedente.PadRight(2).Substring(0, 2);

			novaLinha += SacadorAvalista.NoAccents().PadRight(40).Substring(0, 40);
			novaLinha += " ".PadRight(2);
			novaLinha += '0'.To<String>();
			novaLinha += linha.Substring(394, 6);
			c.indiceDetalhe++;

			return novaLinha;
		}

		internal static string GetBilletInstructionLine(int instrucaoIndex, List<string> instrucoes)
		{
			// Same rule as GetInstructionLine: 1-based index, 100 blanks once the list runs out.
			var mensagem = instrucoes.Count() >= instrucaoIndex ? instrucoes[instrucaoIndex - 1] : " ".PadLeft(100);
			return mensagem;
		}

		private string BuildMessageRecord(string linha, ref HeaderRecordContext c)
		{
			List<string> mensagens = new List<string>();

			// Depends on ultimoDocumento set by the preceding BuildSacadoDetailRecord.
			var instrucaoDeMulta = this.ObterInstrucaoDeMultaEJuros(c.ultimoDocumento)?.Replace("<b>", "");
			if (!string.IsNullOrEmpty(instrucaoDeMulta))
				mensagens.Add(instrucaoDeMulta);

			var instrucaoDeProtesto = this.ObterInstrucaoDeProtesto(c.ultimoDocumento);
			if (!string.IsNullOrEmpty(instrucaoDeProtesto))
				mensagens.Add(instrucaoDeProtesto);

            foreach (var instrucao in c.instrucaoBoletoArray)
            {
                mensagens.Add(instrucao);
            }

            // Layout: first input character, "1", 15 blanks, 14-character account, 6 blanks, five
            // 69-character messages each followed by "3", 7 blanks and the input's own last six
            // characters as sequence, for 400 in all.
            string novaLinha = linha.Substring(0, 1);
			novaLinha += 1.To<string>();
			novaLinha += " ".PadRight(15);
			novaLinha += BuildCedenteAccountField(ref c);
			novaLinha += " ".PadRight(6);
			novaLinha += GetBilletInstructionLine(1, mensagens).PadRight(69).Substring(0, 69);
			novaLinha += "3"; // linha 1 de instruçoes
			novaLinha += GetBilletInstructionLine(2, mensagens).PadRight(69).Substring(0, 69);
			novaLinha += "3"; // linha 2 de instruçoes 
			novaLinha += GetBilletInstructionLine(3, mensagens).PadRight(69).Substring(0, 69);
			novaLinha += "3"; // linha 3 de instruçoes 
			novaLinha += GetBilletInstructionLine(4, mensagens).PadRight(69).Substring(0, 69);
			novaLinha += "3"; // linha 4 de instruçoes 
			novaLinha += GetBilletInstructionLine(5, mensagens).PadRight(69).Substring(0, 69);
			novaLinha += "3"; // linha 5 de instruçoes 
			novaLinha += " ".PadRight(7);
			novaLinha += linha.Substring(394, 6);


			return novaLinha;
		}

		internal static string PassThroughLine(string linha)
		{
			return linha;
		}

		private string BuildFineCode()
		{
			// Returns 16 characters in both branches. With no fine it returns zeros; otherwise
			// type, 13 digits and "01". A 2% fine gives "2.0000", then "20000", then "2" +
			// "0000000020000" + "01".
			if (Multa == 0)
			{
				var brancos = '0'.ToString().PadLeft(16, '0');
				return brancos;
			}

			var zerosAposTipoMulta = MultaEmPercentual ? "2" : "1";
			var resultado = zerosAposTipoMulta;
			resultado += (Multa.ToString("N4").Replace(",", "").Replace(".", "").PadLeft(13, '0')).Substring(0, 13);
			resultado += 1.ToString().PadLeft(2, '0');
			return resultado;
		}

		private string BuildOurNumberField(string novaLinha)
		{
			// Either branch gives 12 digits followed by 5 spaces (17 characters). When the bank
			// issues the slip, the number is all zeros; otherwise the 11 characters at offset 71
			// get one leading zero.
			if (BancoEmiteBoleto)
				return "0".PadLeft(12, "0".To<char>()).PadRight(17);

			return novaLinha.Substring(71, 11).PadLeft(12, "0".To<char>()).PadRight(17);
		}

        /// <summary>
        /// Adiciona campos dinâmicos de Faturização no Header de Arquivo do banco Paulista.
        /// </summary>
        /// <param name="novaLinha"> Header de Arquivo pronto para ser inserido no arquivo de remessa.</param>
        /// <returns> Linha do Header de Arquivo acrescida com os campos dinâmicos de Faturização.</returns>
        private string ApplyFactoringIdentification(string novaLinha)
        {
            var campoBranco = " ";

            var faturizacao = "FATURIZACAO".PadRight(15, campoBranco.To<char>());
            var naoInptado  = "0".PadLeft(2, "0".To<char>());
            var naoInptado_ = campoBranco.PadLeft(8);
            var brancosEnvioFinanceira = campoBranco.PadLeft(280);
            var nafm = "NAFM".PadRight(15, campoBranco.To<char>());
            // Needs a CodigoConvenio of at least six characters, or Substring throws.
            var cnpj_cedente = CodigoConvenio.Substring(0, 6);
            // Must be read before the blanking of 101–380 below, which covers offset 110 and would
            // leave only spaces here.
            var numConvenioCedente = novaLinha.Substring(110, 7).PadLeft(9, "0".To<char>());
            novaLinha = novaLinha.InsertWithRemove(12, 26, faturizacao);   //FIXO DESCRICAO FATURIZACAO
            novaLinha = novaLinha.InsertWithRemove(27, 30, "0001");        // SAC COBRANÇA
            novaLinha = novaLinha.InsertWithRemove(31, 32, naoInptado);    //NÃO INFORMADO
            novaLinha = novaLinha.InsertWithRemove(33, 38, cnpj_cedente);  //CNPJ CEDENTE 06 digitos
            novaLinha = novaLinha.InsertWithRemove(39, 46, naoInptado_);   //NÃO INFORMADO
            novaLinha = novaLinha.InsertWithRemove(77, 79, "999");         //TIPO PESSOA (FIXO)
            novaLinha = novaLinha.InsertWithRemove(80, 94, nafm);          //nome financeira
            novaLinha = novaLinha.InsertWithRemove(101, 380, brancosEnvioFinanceira); // BRANCOS (ENVIO PARA FINANCEIRA)
            novaLinha = novaLinha.InsertWithRemove(381, 385, "V.1.8");     //VERSAO DO PROCESSO
            novaLinha = novaLinha.InsertWithRemove(386, 394, numConvenioCedente);//NUMERO DE CONVENIO CEDENTE
            return novaLinha;
        }
    }
}
