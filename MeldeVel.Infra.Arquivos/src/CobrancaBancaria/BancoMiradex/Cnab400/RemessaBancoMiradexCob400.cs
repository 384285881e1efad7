/*
 * Builds the records of a CNAB 400 remittance file for the Miradex bank from the collection
 * account and its billing documents, for a FileHelpers multi-record engine to write.
 * CrieListaDeRegistros fixes the order: one header, then for each document a first detail record
 * and, when needed, a second detail record, then one trailer. Every record takes its sequence
 * number from the shared SequencialRegistroArquivo counter at the moment it is built, so building
 * order decides numbering. The second detail record is filled from the document's messages,
 * discounts, invoice key and, optionally, a different assignor agency and account.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex.Cnab400
{
    public class RemessaBancoMiradexCob400 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Compared with the length of the split demonstrative lines.
        /// </summary>
        const int Zero = 0;

        /// <summary>
        /// Running record counter for the file. Only ObterSequencialRegistroNoArquivo changes it
        /// and nothing here resets it, so a second CrieListaDeRegistros call on the same instance
        /// continues from the last number.
        /// </summary>
        int SequencialRegistroArquivo { get; set; }
        public RemessaBancoMiradexCob400()
        {
            LayoutBancario = new BancoMiradexCob400Layout();
        }

        /// <summary>
        /// Every object in the record list must be of one of these types for the engine to write
        /// it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
            new MultiRecordEngine
            (
                typeof(BancoMiradexCob400Header),
                typeof(BancoMiradexCob400Detalhe1),
                typeof(BancoMiradexCob400Detalhe2),
                typeof(BancoMiradexCob400Detalhe3),
                typeof(BancoMiradexCob400Detalhe6),
                typeof(BancoMiradexCob400Detalhe7),
                typeof(BancoMiradexCob400Trailer)
            );

        /// <summary>
        /// Order matters: the header takes sequence 1 and the trailer takes the last number, which
        /// equals the total record count.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        /// <summary>
        /// Detail 1 is built before detail 2, so for each document the first record always gets the
        /// lower sequence number.
        /// </summary>
        void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);
                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }
        
    /// <summary>
    /// Returns null, and so adds no record, unless there is a second or later discount, an "Outras"
    /// message or an invoice key to send. Multa, juros and protesto messages alone never create
    /// this record.
    /// </summary>
    BancoMiradexCob400Detalhe2 ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum>()
            {TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto};
            var destinoMensagenm = new List<DestinoMensagenEnum>() {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Skip(1) because the first discount goes into detail 1 (PreencherDesconto1); the
            // second and third fill discounts 2 and 3 here. Unlike the other lists, this filter
            // ignores GerarMensagem.
            var descontos = documento.Mensagens.Where(x=> x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum)).Skip(1).ToList();
            var msgsDemaisTipos = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum) && x.GerarMensagem).OrderBy(x=> x.Ordem).ToList();
            var outrasMensagens = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum) && x.GerarMensagem).OrderBy(x=> x.Ordem).ToList();
            var chaveNfe = ObterChaveNfeSeNecessario(documento);
            var temRegistroNfe = documento.GerarRegistroNotaFiscalNaRemessa && !string.IsNullOrEmpty(chaveNfe);
            if (!descontos.Any() && !outrasMensagens.Any() && !temRegistroNfe) return null;
            // The sequence number is taken only after the null check, so a document without this
            // record consumes no number.
            var registroDetalhe2 = new BancoMiradexCob400Detalhe2(){SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()};
            var desconto = descontos.FirstOrDefault();
            if (desconto != null)
            {
                registroDetalhe2.DataLimiteDesconto2 = desconto.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto2+= desconto.Valor;
            }

            var desconto2 = descontos.Skip(1).FirstOrDefault();
            if (desconto2 != null)
            {
                registroDetalhe2.DataLimiteDesconto3 = desconto2.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = desconto2.Valor;
            }

            if (documento.BancoEmiteBoleto)
            {
                // Only when the bank prints the slip is the first usable demonstrative line put at
                // the front of the free messages.
                PreencherOutrasMensagensComDemonstrativo(documento, ref outrasMensagens);
            }

            var mensagens = new List<IMensagem>();
            mensagens.AddRange(msgsDemaisTipos);
            mensagens.AddRange(outrasMensagens);
            // At most four messages, Mensagem1 to Mensagem4, set by field name through reflection.
            // Multa, juros and protesto come first by Ordem, then the free messages. A missing
            // field is skipped by the null-conditional.
            for (int i = 0; i < mensagens.Count; i++)
            {
                if (i > 3) break;
                var numeroMensagem = $"Mensagem{i + 1}";
                var fidldMensagem = registroDetalhe2.GetType().GetField(numeroMensagem);
                fidldMensagem?.SetValue(registroDetalhe2, mensagens[i].Descricao.ToUpper().RemoverTagHtml());
            }

            registroDetalhe2.NossoNumero = ObterNossoNumero(documento);
            // Keeps the text before the first hyphen, e.g. "1234-5" gives "1234".
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;
            // Overwrites whatever message landed in Mensagem3; with the flag set and no invoice
            // key this writes an empty string.
            if (documento.GerarRegistroNotaFiscalNaRemessa)
                registroDetalhe2.Mensagem3 = chaveNfe;
            
            // Runs last so the document's own agency and account win over the collection account's
            // values set above.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);

            return registroDetalhe2;
        }

        /// <summary>
        /// Takes the list by ref because it replaces it with a filtered copy before inserting into
        /// it.
        /// </summary>
        static void PreencherOutrasMensagensComDemonstrativo(DocumentoCobranca documento, ref List<IMensagem> outrasMensagens)
        {
            // The phrase is uppercased to match descriptions that were already uppercased.
            outrasMensagens = outrasMensagens.Where(x=> !x.Descricao.Contains("Numero(s) da(s) Nota(s) e Parcela".ToUpper())).ToList();
            if (string.IsNullOrEmpty(documento.Demonstrativo)) return;
            // Newlines become '#' before splitting, so a '#' already in the text also splits.
            // Example: "\nNF 10\nx" gives "", "NF 10", "X".
            var linhas = documento.Demonstrativo.Replace("\n", "#").RemoverTagHtml().ToUpper().Split('#');
            var descricaoNotaFiscalCliente = string.Empty;
            if (linhas.Length > Zero)
            {
                descricaoNotaFiscalCliente = linhas[0];
            }

            // Falls back to the second line only when the first is empty; in the example above "NF
            // 10" is chosen.
            if (string.IsNullOrEmpty(descricaoNotaFiscalCliente) && linhas.Length > 1)
            {
               descricaoNotaFiscalCliente = linhas[1];
            }

            if (string.IsNullOrEmpty(descricaoNotaFiscalCliente)) return;
            outrasMensagens.Insert(0,new Mensagem(){Descricao = descricaoNotaFiscalCliente});
        }

        static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoMiradexCob400Detalhe2 registroDetalhe2)
        {
            // The agency is replaced only when the document flags a different assignor and gives
            // an agency.
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente)) return;
            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];
            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim())) return;
            var dadosContaCorrente = documento.ContaCedente.Split('-');
            registroDetalhe2.ContaCorrente = dadosContaCorrente[0];
            // Without a hyphen the account digit set from the collection account stays in place.
            if (dadosContaCorrente.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = dadosContaCorrente[1];
            }
        }

        BancoMiradexCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento) 
        {
            var registroDetalhe1 = new BancoMiradexCob400Detalhe1();
            registroDetalhe1.IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento);
            registroDetalhe1.Aceite = documento.Aceito;
            // "1" when the bank emits the slip, "2" otherwise.
            registroDetalhe1.CondicaoEmissaoPapeladaCobranca = documento.BancoEmiteBoleto ? "1" : "2";
            registroDetalhe1.CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa;
            registroDetalhe1.Instrucao1 = documento.CodigoInstrucao1;
            registroDetalhe1.Instrucao2 = documento.CodigoInstrucao2;
            registroDetalhe1.SeuNumero = (documento.NumeroControle);
            registroDetalhe1.NossoNumero = ObterNossoNumero(documento);
            registroDetalhe1.DataEmissao = documento.DataDocumento;
            registroDetalhe1.DataVencimento = documento.DataVencimento;
            registroDetalhe1.NumeroDocumento = documento.NumeroDocumento.RemoveCharacter("_", " ");
            registroDetalhe1.IdentificacaoEmiteBoletoDebitoAutomatico = "N";
            registroDetalhe1.ValorDoTitulo = documento.ValorDocumento;
            registroDetalhe1.TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>();
            registroDetalhe1.InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols();
            registroDetalhe1.NomePagador =  documento.Sacado.Nome.NoAccents().NoSimbols();
            registroDetalhe1.Endereco = ObterEnderecoCompletoSacado(documento).NoSimbols();
            registroDetalhe1.Cidade = documento.Sacado.Cidade.NoAccents().NoSimbols();
            registroDetalhe1.Uf = documento.Sacado.Uf.NoAccents().NoSimbols();
            registroDetalhe1.Cep = documento.Sacado.Cep.NoAccents().NoSimbols();
            // Provisional values: PreencherDesconto1 overwrites date and value when a discount
            // message exists.
            registroDetalhe1.DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "";
            registroDetalhe1.ValorDesconto = documento.ValorDesconto;
            registroDetalhe1.Especie = documento.TipoDocumento;
            // Numbered here, before ObterRegistroDetalhe2 runs for the same document.
            registroDetalhe1.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();
            // PreencherJuros below replaces this when a juros message exists.
            registroDetalhe1.ValorJurosDia = documento.JurosPorDia;
            registroDetalhe1.ValorAbatimento = documento.ValorAbatimento;
            
            // These run after the direct assignments and may overwrite discount, interest and both
            // instruction codes.
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);
          
            return registroDetalhe1;
        }

        string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
        {
            // Uses only the first invoice; no invoices or no key gives "".
            return documento.NotasFiscais?.FirstOrDefault()?.Chave ?? "";
        }

        string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Sends "0" when the bank emits the slip or generates the number and the action code
            // is "01"; otherwise the document's own number via NoSimbols.
            var nossoNumero = (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01" ? "0" : documento.NossoNumero.NoSimbols();
            return nossoNumero;
        }

        void PreencherDesconto1(BancoMiradexCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento) 
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var desconto1 = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));
            if (desconto1 == null) return;
            // The per-day amount is filled only when the account enables discount per day of
            // advance and the message's instruction code equals the per-calendar-day discount
            // value.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao && desconto1.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                registroDetalhe1.DescontoBonificadoDia = desconto1.Valor.ToString("N2").RemovaSimbolos();
            }

            registroDetalhe1.DataLimiteDesconto = desconto1.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = desconto1.Valor;
        }

        void PreencherProtesto(BancoMiradexCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var protesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (protesto == null)
            {
                // With no protesto message, only the Negativar option sets instructions; other
                // options keep the document's codes.
                if (documento.ProtestoNegativacao != TipoProtestoNegativacaoEnum.Negativar) return;
                registroDetalhe1.Instrucao1 = "07";
                // Formatted to two digits, e.g. 5 days gives "05".
                registroDetalhe1.Instrucao2 = documento.DiasProtesto.ToString("00");
                return;
            }
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = protesto.DiasAplicar.ToString("00");
        }

        void PreencherJuros(BancoMiradexCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var juros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (juros == null) return;
            registroDetalhe1.ValorJurosDia = juros.Valor;
        }

        void PreencherSacadorAvalista(BancoMiradexCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento) 
        {
            // No payer-guarantor or no name leaves the field untouched.
            if (documento.SacadorAvalista?.Nome == null) return;
            // The registration is left-padded to 15 characters, e.g. "1234567" gives
            // "000000001234567"; an empty one gives fifteen zeros. The uppercased name follows
            // directly.
            var cnpjCpf = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim())
                ? 0.ToString().PadLeft(15, '0')
                : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');
            var sacadoavalistaNome = $"{cnpjCpf}{documento.SacadorAvalista?.Nome?.ToUpper()}";
            registroDetalhe1.SacadorAvalistaEComplemento = sacadoavalistaNome;
        }

        static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Null parts become empty text but their separators remain, so missing pieces can
            // leave doubled spaces or a lone " - " inside the address; Trim only removes them at
            // the ends.
            var enderecoCompleto = $"{documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper()} " +
                                   $"{documento.Sacado?.Endereco?.NoAccents().ToUpper()} " +
                                   $"{documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper()} - " +
                                   $"{documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()} " +
                                   $"{documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper()}";
            enderecoCompleto = enderecoCompleto.Trim();
            enderecoCompleto = enderecoCompleto.TrimStart();
            return enderecoCompleto;
        }

        void PreencherMulta(BancoMiradexCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var campoMultaZero = "0";
            var campoMultaPercentual = "2";
            var destinoMensagenm = new List<DestinoMensagenEnum>() {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var multa = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (multa == null) return;
            registroDetalhe1.PercentualMulta = multa.Percentual;
            // "2" when the percentage is above zero, otherwise "0".
            registroDetalhe1.CodigoMulta = multa.Percentual > 0 ? campoMultaPercentual : campoMultaZero;
        }
        

        /// <summary>
        /// Builds '0', carteira padded to 3, agency to 5, account to 7 and the digit. Example:
        /// carteira "9", agency "1234-5", account "12345", digit "6" gives "00090123400123456".
        /// </summary>
        string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agencia = agencia.PadLeft(5, '0');
            var numeroCarteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var numeroContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var digitoContaCorrente = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();
            // With a different assignor, the document's agency is padded to 5 but its account is
            // used as given, and its digit is empty unless the account contains a hyphen.
            if (documento.CendenteDifBoleto)
            {
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente) ? documento.AgenciaCedente.Split('-')[0].PadLeft(5,'0') : agencia;
                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var dadosContaCorrente = documento.ContaCedente.Split('-');
                    digitoContaCorrente = string.Empty;
                    numeroContaCorrente = dadosContaCorrente[0];
                    if (dadosContaCorrente.Length > 1)
                    {
                        digitoContaCorrente = dadosContaCorrente[1];
                    }
                }
            }

            var identificacaoDaEmpresa = $"{'0'}{numeroCarteira}{agencia}{numeroContaCorrente}{digitoContaCorrente}";
            return identificacaoDaEmpresa;
        }
        
        void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer();
            listaDeRegistros.Add(trailler);
        }
        
        BancoMiradexCob400Trailer ObterTrailer() 
        {
            var trailer = new BancoMiradexCob400Trailer();
            // Called after all details, so this number equals the number of records in the file.
            trailer.SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>();
            return trailer;
        }

        /// <summary>
        /// Built first, so its SequencialArquivo is 1 on a fresh instance.
        /// </summary>
        BancoMiradexCob400Header ObterRegistroHeaderArquivo() =>
            new BancoMiradexCob400Header
            {
                CodigoEmpresa = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };   
        
        int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment: the first call returns 1.
            return ++SequencialRegistroArquivo;
        }

        string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Cnpj gives "2", Cpf gives "1", any other value "0"; the caller converts the result
            // to int.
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
