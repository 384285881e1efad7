/*
 * Builds a Santander CNAB400 remittance file. CrieListaDeRegistros adds a header, then one detail
 * per document, either a type 1 record or its NF-e variant 1444, each followed by a type 8 PIX
 * record when the document has a key, and finally a trailer with the count and the total value. A
 * single counter numbers the records in the order they are created, so the steps must run in that
 * order. Account data, convenio, action code and extra fields come from ContaCorrenteCobranca, and
 * each DocumentoCobranca and its messages supply title data, fine, interest and discounts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400
{
    public class RemessaBancoSantanderCob400: BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Running record counter shared by header, details, PIX records and trailer;
        /// ObterSequencialRegistroNoArquivo pre-increments it, so each record gets the next number.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        private const int Zero = 0;
        
        /// <summary>
        /// The "01" action is used as the header's TipoDeServico and also decides whether a detail
        /// carries the document's own nosso número.
        /// </summary>
        private const string AcaoRemessaEntradaTitulo = "01";
        
        public RemessaBancoSantanderCob400()
        {
            LayoutBancario = new BancoSantanderCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Registers all five record classes that CrieListaDeRegistros can place in the list,
            // including the NF-e variant and the PIX record.
            var engine = new MultiRecordEngine(
                typeof(BancoSantanderCob400Header),
                typeof(BancoSantanderCob400Detalhe1),
                typeof(BancoSantanderCob400Detalhe8),
                typeof(BancoSantanderCob400Detalhe1444),
                typeof(BancoSantanderCob400Trailer));
            return engine;
        }
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            // Order matters: every step draws sequence numbers from the shared counter, and the
            // trailer counts the records already in the list.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }
        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // With no documents, the list holds only the header and the trailer.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registro = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registro);

                var registroDetalhe8Pix = ObterRegistroDetalhe8Pix(documento);
                if (registroDetalhe8Pix != null)
                    listaDeRegistros.Add(registroDetalhe8Pix);
            }
        }

        private BancoSantanderCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Agency and account are cut at the first hyphen to drop the check digit, e.g.
            // "12345-6" becomes "12345".
            var contaSemDigito =
                ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-').First().Replace("-", "");
            var agenciaSemDigito =
                ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-').First().Replace("-", "");
            // semDig keeps every account digit, check digit included, and is used only to detect
            // an account longer than the 8 positions the detail holds.
            var semDig = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Replace("-","").Replace(" ","");
            
            var tamanhoArquivoConta = 8;
            var tamanhoCobConta = semDig.Length;
            
            // Documents flagged for an invoice get the Detalhe1444 variant carrying the first NF-e
            // key, or an empty key when there is none; both variants are filled the same way
            // afterwards.
            var detalhe =
                !documento.GerarRegistroNotaFiscalNaRemessa
                ? new BancoSantanderCob400Detalhe1()
                : new BancoSantanderCob400Detalhe1444
                {
                    ChaveNfe = ObterChaveNfeSeNecessario(documento)
                };
            
            // The document's nosso número is written unless the bank issues the boleto or
            // generates the number for a new-title entry ("01"); e.g. "0001234-5" loses its digit
            // and leading zeros and is padded back to "00001234".
            if (!(documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) || AcaoRemessaEntradaTitulo !=
                ContaCorrenteCobranca.AcaoRemessa)
            {
                detalhe.NossoNumero = documento?.NossoNumero?.Split('-').First().TrimStart('0').PadLeft(8, '0');
            }
            detalhe.EmpresaTipoInscricao = this.ObterTipoDeInscricao(this.ContaCorrenteCobranca.Cedente.TipoDeInscricao);
            detalhe.EmpresaInscricao = this.ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols();
            detalhe.Banco = ContaCorrenteCobranca.Banco;
            detalhe.Agencia = agenciaSemDigito;
            // ContaMovimento takes the convenio, which the license properties label as the PSK
            // client code.
            detalhe.ContaMovimento = ContaCorrenteCobranca.CodigoConvenio;
            detalhe.ContaCobranca =contaSemDigito;
            detalhe.Ocorrencia = ContaCorrenteCobranca.AcaoRemessa;
            detalhe.Aceite = documento.Aceito;
            detalhe.CodigoDaCarteira = documento.Carteira;
            detalhe.Instrucao1 = documento.CodigoInstrucao1;
            detalhe.Instrucao2 = documento.CodigoInstrucao2;
            detalhe.SeuNumero = documento.NumeroControle;
            detalhe.DataEmissao = documento.DataDocumento;
            detalhe.DataVencimento = documento.DataVencimento;
            detalhe.NumeroDocumento = documento.NumeroDocumento.NoSimbols();
            detalhe.ValorDoTitulo = documento.ValorDocumento;
            // The payer's inscription type is written as the enum's integer value, not through
            // ObterTipoDeInscricao as the cedente's is.
            detalhe.TipoInscricaoPagador = documento.Sacado.TipoDeInscricao.To<int>();
            detalhe.InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols();
            detalhe.NomePagador = documento.Sacado.Nome.RemovaAcentos().EmMaisculo().NoSimbols();
            detalhe.Endereco = ObterEnderecoCompletoDoSacado(documento);
            detalhe.Bairro = documento.Sacado.BairroDoFavorecido.RemovaAcentos().EmMaisculo().NoSimbols();
            detalhe.Cep = documento.Sacado.Cep.NoAccents().NoSimbols();
            detalhe.Cidade = documento.Sacado.Cidade.RemovaAcentos().EmMaisculo().NoSimbols();
            detalhe.Estado = documento.Sacado.Uf.RemovaAcentos().EmMaisculo().NoSimbols();
            detalhe.Especie = documento.TipoDocumento;
            // Each detail takes the next sequence number, e.g. with one document the header is 1
            // and this detail 2.
            detalhe.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();
            detalhe.ValorDesconto = documento.ValorDesconto;
            detalhe.ValorDesconto2 = documento.ValorAbatimento;
            // DateTime.MinValue marks an unset discount date, which leaves the field empty; a
            // Desconto message with Codigo 1 can later replace this date and ValorDesconto.
            if (documento.DataLimiteDesconto != DateTime.MinValue)
            {
                detalhe.DataLimiteDesconto = documento.DataLimiteDesconto.ToString("ddMMyy");
            }

            // Account digits beyond position 8 go to the complement with identifier "I"; e.g.
            // "1234567890-1" gives semDig "12345678901", length 11, so Complemento is "901".
            if (tamanhoCobConta > tamanhoArquivoConta)
            {
                string extraido = semDig.Substring(tamanhoArquivoConta, tamanhoCobConta-tamanhoArquivoConta);
                detalhe.Complemento = extraido;
                detalhe.IdentificadorDoComplemento = "I";
            }

            var codigos = new List<string> { "06" };
            // Protest days are sent only when positive and instruction 06 is in either slot; a
            // null instruction is compared as an empty string.
            if ((documento.DiasProtesto > 0) && (codigos.Contains(documento.CodigoInstrucao1 ?? "") || codigos.Contains(documento.CodigoInstrucao2 ?? "")))
            {
                detalhe.DiasParaProtesto = documento.DiasProtesto.ToString();
            }

            var codigosBaixaDevolucao = new List<string> { "02", "03" };
            // Write-off/return days use the same DiasParaProtesto field for instructions 02 or 03;
            // because this runs second, it replaces the protest days when both conditions hold.
            if ((documento.DiasParaBaixaDevolucao > 0) && (codigosBaixaDevolucao.Contains(documento.CodigoInstrucao1?? "") || codigosBaixaDevolucao.Contains(documento.CodigoInstrucao2?? "")))
            {
                detalhe.DiasParaProtesto = documento.DiasParaBaixaDevolucao.ToString();
            }
            
            // Runs last, so message-based fine, interest and discounts override the document-level
            // values set above.
            PreencherJurosMultaDescontos2E3Avancado(detalhe, documento);
            return detalhe;
        }
        private BancoSantanderCob400Detalhe8 ObterRegistroDetalhe8Pix(DocumentoCobranca documento)
        {
            // Without a PIX key, no type 8 record is built and no sequence number is used.
            if (string.IsNullOrEmpty(documento.ChavePix))
                return null;
            
            // TipoDePagamento comes from the account's third extra field, labelled Tipo de
            // Pagamento in the license properties, and the payment count from the carnê
            // installment number.
            var detalhe = new BancoSantanderCob400Detalhe8
            {
                TipoDePagamento = ContaCorrenteCobranca.OutrasInformacoes3,
                QuantidadeDePagamentos = documento.NumeroDaParcelaDoCarne,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                TipoChavePix = ObterTipoChavePix(documento),
                ChavePix = documento.ChavePix
            };

            return detalhe;
        }

        private string ObterTipoChavePix(DocumentoCobranca documento)
        {
            // Maps the document's key type to the record's code; types 4 and 5 both give "5", and
            // any other type gives "0".
            switch (documento.TipoChavePix)
            {
                case 3: // cnpj/cpf
                    // A key longer than 11 characters counts as CNPJ, so a 14-digit CNPJ yields
                    // "2" and an 11-digit CPF "1".
                    return documento.ChavePix.Length > 11 ? "2" : "1";
                case 1:
                    return "3";
                case 2:
                    return "4";
                case 4:
                case 5:
                    return "5";
                default:
                    return "0";
            }
        }
        private string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
        {
            // Only the first invoice's key is used; a null or empty list yields an empty string.
            return documento.NotasFiscais?.FirstOrDefault()?.Chave ?? "";
        }
        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            // Joins as "TYPE STREET, NUMBER - COMPLEMENT"; a null part leaves its slot empty while
            // its separators stay, and Trim only clears the outer spaces.
            var enderecoCompleto =
                ($"{documento.Sacado?.TipoDeEndereco?.EmMaisculo().RemovaAcentos()} " +
                $"{documento.Sacado?.Endereco?.EmMaisculo().RemovaAcentos()}" +
                $", {documento.Sacado?.NumeroDoEndereco?.EmMaisculo().RemovaAcentos()}" +
                $" - {documento.Sacado?.ComplementoDoEndereco?.EmMaisculo().RemovaAcentos()}")
                .Trim();
            return enderecoCompleto.RemovaSimbolos().RemovaAcentos();
        }
        
        private void PreencherJurosMultaDescontos2E3Avancado(
            BancoSantanderCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Only messages meant for the remittance, alone or together with the boleto, are
            // considered.
            var destinoMensagens = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };
            // Only the first matching Multa message is used; its date and percentage fill the fine
            // fields.
            var multa = documento.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Multa && destinoMensagens.Contains(f.DestinoEnum));
            if (multa != null)
            {
                // multa
                registroDetalhe1.InformacaoMulta = "4";
                registroDetalhe1.DataDaMulta = multa.Data.ToString("ddMMyy");
                registroDetalhe1.PercentualMulta = multa.Percentual;
            }
            
            // Only the first matching Juros message is used, and its value becomes the daily
            // interest.
            var juros = documento.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Juros && destinoMensagens.Contains(f.DestinoEnum));
            if (juros != null)
            {
                registroDetalhe1.ValorJurosDia = juros.Valor;
            }

            var desconto = documento
                .Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagens.Contains(x.DestinoEnum)).ToList();
                
            // Without discount messages, the document's own discount and abatement values stay as
            // set in ObterRegistroDetalhe1.
            if (desconto.Count == 0)
                return;
            // desconto 1
            var descontoUm = desconto.FirstOrDefault(x => x.Codigo == 1);
            if (descontoUm != null && descontoUm.Codigo > 0)
            {
                registroDetalhe1.DataLimiteDesconto = descontoUm.Data.ToString("ddMMyy");
                registroDetalhe1.ValorDesconto = descontoUm.Valor;
            }
            
            // desconto 2 e 3
            var descontosDoisTres = desconto
                .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && x.Codigo > 1).OrderBy(x => x.Codigo).ToList();
            if (!descontosDoisTres.Any())
                return;
            
            // Codigo 2 sets its own date and replaces ValorDesconto2, which otherwise holds the
            // document's abatement value.
            var descontoDois = descontosDoisTres.FirstOrDefault(x => x.Codigo == 2);
            if (descontoDois != null && descontoDois.Codigo > 0)
            {
                registroDetalhe1.DataDesconto2 = descontoDois.Data.ToString("ddMMyy");
                registroDetalhe1.ValorDesconto2 = descontoDois.Valor;
            }
        }
        
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(trailler);
        }
        private BancoSantanderCob400Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            // Exact type comparison keeps the two lists apart even though Detalhe1444 is usable as
            // a Detalhe1, so each title's value is summed once; type 8 records carry no value.
            var registrosDetalhe = listaDeRegistros
                .Where(x => x.GetType() == typeof(BancoSantanderCob400Detalhe1))
                .Cast<BancoSantanderCob400Detalhe1>().ToList();
            var registroDetalhe444 = listaDeRegistros
                .Where(x => x.GetType() == typeof(BancoSantanderCob400Detalhe1444))
                .Cast<BancoSantanderCob400Detalhe1444>().ToList();
            // The +1 counts the trailer itself, e.g. header, two details and one PIX record give 4
            // in the list and 5 here.
            var quantidadeRegistros = listaDeRegistros.Count() + 1;
            var valorTodosTitulos = 
                registrosDetalhe.Sum(x => x.ValorDoTitulo) + registroDetalhe444.Sum(x => x.ValorDoTitulo);
            // The trailer draws its sequence number after every detail and PIX record has taken
            // one.
            var trailler = new BancoSantanderCob400Trailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>(),
                QuantidadeRegistroArquivo = quantidadeRegistros,
                ValorTotalTitulos = valorTodosTitulos
            };
            return trailler;
        }
        /// <summary>
        /// Built first, so it draws its sequence number before any detail; CodigoDeTransmissao is
        /// the account's first extra field, which the license properties label Codigo de
        /// Transmissão with a 20-digit mask.
        /// </summary>
        private BancoSantanderCob400Header ObterRegistroHeaderArquivo() =>
            new BancoSantanderCob400Header
            {
                Banco = "033",
                CodigoRemessa = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = AcaoRemessaEntradaTitulo,
                CodigoDeTransmissao = ContaCorrenteCobranca.OutrasInformacoes1,
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().EmMaisculo(),
                NomeDoBanco = "BANCO SANTANDER",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };
        private int ObterSequencialRegistroNoArquivo() => ++SequencialRegistroArquivo;

        /// <summary>
        /// Cedente inscription type: CNPJ gives "2", CPF gives "1", and any other value gives "0".
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                default:
                    return "0";
            }
        }
    }
}
