/*
 * Builds the records of a 400-position bank collection remittance for bank code 237: one header,
 * then for each collection document a type-1 detail record and, when there is something to carry,
 * a type-2 detail record, then one trailer. CrieListaDeRegistros assembles them in that order as
 * plain objects, and CrieEngineDeGeracaoDoArquivo supplies a FileHelpers MultiRecordEngine
 * configured with every record type the list can hold. Each record takes its sequence number from
 * the shared counter SequencialRegistroArquivo at the moment it is built, so the numbering follows
 * build order. Only messages whose destination is BoletoERemessa or Remessa affect the records;
 * message-derived values overwrite the document's plain fields.
 */
using System;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400M7.Registros;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400M7
{
    public class RemessaBancoBradescoCob400M7 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Sent as the "nosso número" when the bank is to generate that number itself (see
        /// ObterNossoNumero).
        /// </summary>
        private const int Zero = 0;
        /// <summary>
        /// Per-instance record counter, starting at zero and advanced only through
        /// ObterSequencialRegistroNoArquivo by the header, the details and the trailer.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

 

        public RemessaBancoBradescoCob400M7()
        {
            LayoutBancario = new BancoBradescoCob400LayoutM7 ();
        }
        /// <summary>
        /// BancoBradescoCob444Detalhe144M7 is a subtype of BancoBradescoCob400Detalhe1M7
        /// (ObterRegistroDetalhe1 casts it), so a detail 1 object can be of either type and both
        /// must be registered here.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                typeof(BancoBradescoCob400HeaderM7),
                typeof(BancoBradescoCob400Detalhe1M7),
                typeof (BancoBradescoCob444Detalhe144M7),
                typeof(BancoBradescoCob400Detalhe2M7),
                typeof(BancoBradescoCob400TrailerM7));
        }
        /// <summary>
        /// The order matters because sequence numbers are assigned while the records are built: the
        /// header is built first, then the details, and the trailer last.
        /// </summary>
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            List<object> listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }
        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();           
            listaDeRegistros.Add(registroHeaderArquivo);
        }
        /// <summary>
        /// A document's detail 2, when present, directly follows its own detail 1, so the two get
        /// consecutive sequence numbers.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);

                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);

                //caso ele retorne null pode ser que não há o que ser exibido no registro 2
                //então apenas ignorar ele para que não ocasione erro no arquivo
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }
        /// <summary>
        /// Returns null when there is nothing for a second record; otherwise fills discounts 2 and
        /// 3, four message slots and the account data.
        /// </summary>
        private BancoBradescoCob400Detalhe2M7 ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto, TipoMensagemEnum.Outras };
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // The first matching discount already goes into detail 1 through PreencherDesconto1
            // (same filter, FirstOrDefault), so it is skipped here; with three discounts, the
            // second becomes discount 2 and the third discount 3, and any after the third are not
            // written.
            var descontos = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && (destinoMensagenm.Contains(x.DestinoEnum))).Skip(1).ToList();
            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && (destinoMensagenm.Contains(x.DestinoEnum))).ToList();

            // Without discounts beyond the first, and without fine, interest, protest or other messages,
            // no second record is produced, and the caller leaves it out.
            if (!descontos.Any() && !mensagens.Any()) return null;

            // The number is taken only after the null check, so a document without a detail 2 uses
            // no sequence number.
            var detalhe2 = new BancoBradescoCob400Detalhe2M7 { SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString() };

            var desconto2 = descontos.FirstOrDefault();
            if (desconto2 != null)
            {
                detalhe2.DataDesconto2 = desconto2.Data.ToString("ddMMyy");
                detalhe2.ValorDesconto2 +=  desconto2.Valor;
            }

            var desconto3 = descontos.Skip(1).FirstOrDefault();
            if (desconto3 != null)
            {
                detalhe2.DataDesconto3 = desconto3.Data.ToString("ddMMyy");
                detalhe2.ValorDesconto3 = desconto3.Valor;
            }

            // Each slot takes only the first message of its type: fine in Mensagem1, interest in
            // Mensagem2, protest in Mensagem3 and other messages in Mensagem4.
            var multa = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && (destinoMensagenm.Contains(x.DestinoEnum)));
            if (multa != null)
            {
                // The description is uppercased and then passed through RemoverTagHtml before
                // being written.
                detalhe2.Mensagem1 = multa.Descricao.ToUpper().RemoverTagHtml();
            }

            var juros = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && (destinoMensagenm.Contains(x.DestinoEnum)));
            if (juros != null)
            {
                detalhe2.Mensagem2 = juros.Descricao.ToUpper().RemoverTagHtml();
            }

            var protesto = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && (destinoMensagenm.Contains(x.DestinoEnum)));
            if (protesto != null)
            {
                detalhe2.Mensagem3 = protesto.Descricao.ToUpper().RemoverTagHtml();
            }

            var outras = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && (destinoMensagenm.Contains(x.DestinoEnum)));
            if (outras != null)
            {
                detalhe2.Mensagem4 = outras.Descricao.ToUpper().RemoverTagHtml();
            }         

            detalhe2.NossoNumero = documento.NossoNumero.NoSimbols();
            // Only the part before the first hyphen is kept, e.g. "1234-5" becomes "1234"; a value
            // without a hyphen is kept whole.
            detalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            detalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            detalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            detalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Runs after the default account fields so that its values replace them.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, detalhe2);

            return detalhe2;
        }
        /// <summary>
        /// Agency is replaced only when AgenciaCedente is not empty, the account only when
        /// ContaCedente is not blank, and the digit only when ContaCedente has a hyphen, e.g.
        /// "0012345-6" gives account "0012345" and digit "6"; without a hyphen the account's own
        /// digit stays.
        /// </summary>
        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400Detalhe2M7 registroDetalhe2)
        {
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente))
                return;

            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                return;

            var conta = documento.ContaCedente.Split('-');

            registroDetalhe2.ContaCorrente = conta[0];

            if (conta.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = conta[1];                
            }
        }
        /// <summary>
        /// When the document asks for the invoice in the remittance, the subtype carrying the NF-e
        /// key is used; all other fields are filled the same way in both cases.
        /// </summary>
        private BancoBradescoCob400Detalhe1M7 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {            
            var registroDetalhe1 = documento.GerarRegistroNotaFiscalNaRemessa
                ? (BancoBradescoCob400Detalhe1M7) new BancoBradescoCob444Detalhe144M7() {ChaveNfe = ObterChaveNfeSeNecessario(documento)  }
                : new BancoBradescoCob400Detalhe1M7();

            registroDetalhe1.IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento);
            registroDetalhe1.Aceite = documento.Aceito;
            registroDetalhe1.EmitenteBoleto = documento.BancoEmiteBoleto ? "1" : "2"; //2-Não, 1-Sim
            registroDetalhe1.CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa;
            registroDetalhe1.Instrucao1 = documento.CodigoInstrucao1;
            registroDetalhe1.Instrucao2 = documento.CodigoInstrucao2;
            registroDetalhe1.SeuNumero = documento.NumeroControle;
            // See ObterNossoNumero: "0" for inclusions the bank numbers itself, otherwise the
            // document's number without symbols.
            registroDetalhe1.NossoNumero = ObterNossoNumero(documento);            
            registroDetalhe1.DataEmissao = documento.DataDocumento;
            registroDetalhe1.DataVencimento = documento.DataVencimento;
            registroDetalhe1.NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " ");
            registroDetalhe1.ValorDoTitulo = documento.ValorDocumento;
            // The "2"/"1"/"0" string from ObterTipoDeInscricao is converted to an int for the
            // record.
            registroDetalhe1.TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>();
            registroDetalhe1.InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols();
            registroDetalhe1.NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols();
            registroDetalhe1.Endereco = ObterEnderecoCompletoSacado(documento).ToUpper();
            // The payer's neighbourhood is written into Mensagem1 of detail 1.
            registroDetalhe1.Mensagem1 = documento.Sacado.BairroDoFavorecido?.NoAccents();
            registroDetalhe1.Cidade = documento.Sacado.Cidade?.NoAccents();
            registroDetalhe1.Cep = documento.Sacado.Cep.NoAccents().NoSimbols();
            registroDetalhe1.Uf = documento.Sacado.Uf?.NoAccents().NoSimbols();
            registroDetalhe1.Telefone = documento.Sacado.Telefone?.NoAccents().NoSimbols();
            registroDetalhe1.Email = documento.Sacado.EnderecoDeEmail;
            // Default: the due date as limit when the document has a discount value;
            // PreencherDesconto1 replaces this date and the value when a discount message exists.
            registroDetalhe1.DataLimiteDesconto = (documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "");
            registroDetalhe1.ValorDesconto = documento.ValorDesconto;
            registroDetalhe1.Especie = documento.TipoDocumento; 
            // Taken before any detail 2 of the same document is built, so detail 2 always gets the
            // next number.
            registroDetalhe1.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();
            // May be replaced by the value of an interest message in PreencherJuros.
            registroDetalhe1.ValorJurosDia = documento.JurosPorDia;
            registroDetalhe1.ValorAbatimento = documento.ValorAbatimento;
            
            // These run last so that values from messages override the plain document fields set
            // above, including Instrucao1 and Instrucao2 when a protest message exists.
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        /// <summary>
        /// Uses the key of the first attached invoice, or an empty string when there is no list, no
        /// invoice or no key.
        /// </summary>
        private string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
        {
            return documento.NotasFiscais?.FirstOrDefault()?.Chave ?? "";
        }

        /// <summary>
        /// "01" is the action code tested here for inclusion; only then, and only when the bank
        /// issues the slip or generates the number, is "0" sent instead of the document's number.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            var geraNossoNumero = documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero ;
            if (geraNossoNumero && ContaCorrenteCobranca.AcaoRemessa == "01")    //incluir
            {
                //abaixo, manda o banco gerar o nosso numero, para bancos que não devolvem no retorno o nosso numero
                return Zero.ToString();
            }
            else return documento.NossoNumero.NoSimbols();
        }

        /// <summary>
        /// Uses the first discount message; with none, the fields set in ObterRegistroDetalhe1 are
        /// left as they are.
        /// </summary>
        private void PreencherDesconto1(BancoBradescoCob400Detalhe1M7 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var desconto = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && (destinoMensagenm.Contains(m.DestinoEnum)));

            if (desconto == null)
                return;

            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao && desconto.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                // Filled only when the account allows a per-day anticipation discount and the
                // message's instruction matches DescontoValorPorDiaCorrido; the value is formatted
                // with two decimals under the current culture before RemovaSimbolos is applied.
                registroDetalhe1.DescontoBonificadoDia = desconto.Valor.ToString("N2").RemovaSimbolos();
            }
            
            registroDetalhe1.DataLimiteDesconto = desconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = desconto.Valor;
        }
        private void PreencherProtesto(BancoBradescoCob400Detalhe1M7 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var protesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && (destinoMensagenm.Contains(x.DestinoEnum)));
            if (protesto == null) return;
            // Replaces the document's instruction codes: instruction 1 becomes "06" and
            // instruction 2 the protest days as two digits, e.g. 5 becomes "05".
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = protesto.DiasAplicar.ToString("00");
        }
        private void PreencherJuros(BancoBradescoCob400Detalhe1M7 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var juros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && (destinoMensagenm.Contains(x.DestinoEnum)));
            if (juros == null) return;
            registroDetalhe1.ValorJurosDia = juros.Valor;
        }
        /// <summary>
        /// Missing parts become empty strings, so the separators remain, e.g. "RUA X, 10 - ,CENTRO"
        /// without a complement; only leading and trailing spaces are removed.
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var enderecoSacado = documento.Sacado.TipoDeEndereco?.NoAccents() + " " +
                                 documento.Sacado?.Endereco?.NoAccents() + ", " +
                                 documento.Sacado.NumeroDoEndereco?.NoAccents() + " - " +
                                 documento.Sacado.ComplementoDoEndereco?.NoAccents() + "," +
                                 documento.Sacado.BairroDoFavorecido?.NoAccents();
            var nova = enderecoSacado.Trim().TrimStart();
            return nova;
        }
        /// <summary>
        /// Without a fine message neither field is set; with one, the code is "2" when the
        /// percentage is above zero and "0" otherwise.
        /// </summary>
        private void PreencherMulta(BancoBradescoCob400Detalhe1M7 registroDetalhe1, DocumentoCobranca documento)
        {
            var codigoMultaNaoPreenchida = 0.ToString();
            var codigoMultaPreenchida = "2";
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var multa = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && (destinoMensagenm.Contains(x.DestinoEnum)));
            if (multa == null) return;
            registroDetalhe1.PercentualMulta = multa.Percentual;
            registroDetalhe1.CodigoMulta = multa.Percentual > 0 ? codigoMultaPreenchida : codigoMultaNaoPreenchida;
        }
        /// <summary>
        /// Concatenates "0", carteira padded to 3, agency padded to 5, account padded to 7 and the
        /// check digit; carteira "9", agency "1234-5", account "12345" and digit "6" give
        /// "00090123400123456".
        /// </summary>
        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agencia = agencia.PadLeft(5, '0');

            var codigoCarteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');

            // A null account or digit adds nothing to the concatenation, since string
            // concatenation treats null as empty.
            var conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var digitoVerificadorDaConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            // Unlike PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto, here a non-blank
            // ContaCedente without a hyphen clears the digit instead of keeping the account's one.
            if (documento.CendenteDifBoleto)
            {
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente)
                          ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0')
                          : agencia;

                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var contaCorrente = documento.ContaCedente.Split('-');

                    digitoVerificadorDaConta = string.Empty;

                    conta = contaCorrente[0].PadLeft(7, '0');

                    if (contaCorrente.Length > 1)
                    {
                       digitoVerificadorDaConta =  contaCorrente[1];
                    }
                    
                }
            }
            
            var informacaoNoBanco = "0" + codigoCarteira + agencia + conta + digitoVerificadorDaConta;
            return informacaoNoBanco;
        }
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer();

            listaDeRegistros.Add(trailler);
        }
        /// <summary>
        /// Built last, so its number is the total record count: two documents, one of them with a
        /// detail 2, give header 1, details 2 to 4 and trailer 5.
        /// </summary>
        private BancoBradescoCob400TrailerM7 ObterTrailer()
        {
            var trailler = new BancoBradescoCob400TrailerM7()
            {
                SequencialArquivo = ConvertExtentions.To<string>(ObterSequencialRegistroNoArquivo())
            };
            return trailler;
        }
        /// <summary>
        /// The header is built first and so receives sequence number 1 on a fresh instance.
        /// </summary>
        private BancoBradescoCob400HeaderM7 ObterRegistroHeaderArquivo()
        {
            var header = new BancoBradescoCob400HeaderM7
            {
                Banco = "237", Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA", LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BRADESCO",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };
            return header;
        }
        /// <summary>
        /// Pre-increment: the first call returns 1, and each call consumes a number, so building a
        /// record not added to the list would leave a gap.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            return ++SequencialRegistroArquivo;
        }
        /// <summary>
        /// CNPJ maps to "2", CPF to "1", and any other value to "0".
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
            }
            return "0";
        }
    }
}
