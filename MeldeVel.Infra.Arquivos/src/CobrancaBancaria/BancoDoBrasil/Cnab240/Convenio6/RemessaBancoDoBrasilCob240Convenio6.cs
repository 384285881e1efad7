/*
 * Builds a Banco do Brasil CNAB 240 collection remittance file as an ordered list of record
 * objects, which a FileHelpers MultiRecordEngine then writes by each object's type.
 * CrieListaDeRegistros sets the order: the file header, then one batch, then the batch trailer and
 * file trailer. The batch holds a batch header and, for each collection document, a P and a Q
 * segment, plus an R segment for fines or extra discounts and an S segment for the payer's e-mail
 * when they apply. Three private counters are shared across these builders: record numbering
 * inside the batch, the batch number, and the batch record total. The trailers read these counters
 * and the list built so far, so they must be built last. No member of this class resets the
 * counters.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Convenio6
{
    public class RemessaBancoDoBrasilCob240Convenio6 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Fixes the layout to the convênio 6 CNAB 240 layout for every file this instance
        /// generates.
        /// </summary>
        public RemessaBancoDoBrasilCob240Convenio6()
        {
            LayoutBancario = new BancoDoBrasilCob240Convenio6Layout();
        }

        /// <summary>
        /// Despite its name, this numbers only the P, Q, R and S detail records
        /// (SequencialRegistroLote), starting at 1. Headers and trailers don't take a number. For
        /// example, two documents with only P and Q segments are numbered 1, 2, 3 and 4.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        /// <summary>
        /// Batch number source. ObterLoteDeServico pre-increments it, so the single batch of a
        /// fresh instance is batch 1.
        /// </summary>
        private int LoteDeRegistro { get; set; }

        /// <summary>
        /// Counts every record in the batch, including the batch header, each segment and the batch
        /// trailer, and ends up in QuantidadeRegistroLote. Two documents with only P and Q segments
        /// give 1 + 4 + 1 = 6.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every object placed in the record list must be one of these nine types, because the
            // engine picks the layout of each record from its type.
            return new MultiRecordEngine
            (
              typeof(BancoDoBrasilCob240Header),
              typeof(BancoDoBrasilCob240HeaderLote),
              typeof(BancoDoBrasilCob240SegmentoP),
              typeof(BancoDoBrasilCob240SegmentoQ),
              typeof(BancoDoBrasilCob240SegmentoR),
              typeof(BancoDoBrasilCob240SegmentoS1E2),
              typeof(BancoDoBrasilCob240SegmentoS3),
              typeof(BancoDoBrasilCob240TrailerLote),
              typeof(BancoDoBrasilCob240Trailer)
            );
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            // The order matters: the trailers count the records already in the list and read
            // TotalRegistroLote, so they must be added after all the other records.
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
            // Only one batch is created per file. Building it also counts the batch header in
            // TotalRegistroLote.
            var headerLote = ObterHeaderLote();
            listaDeRegistros.Add(headerLote);
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var segmentoP = ObterSegmentoP(documento);
                // The P and Q builders don't receive the batch number, so it is copied from the
                // batch header after they are built.
                segmentoP.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(segmentoP);
                var segmentoQ = ObterSegmentoQ(documento);
                segmentoQ.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(segmentoQ);
                // R and S receive the batch number and may return null. They touch the counters
                // only after their null checks, so a skipped segment leaves no gap in the
                // numbering or totals.
                var segmentoR = ObterSegmentoR(documento, headerLote.LoteDeServico);
                if (segmentoR != null) listaDeRegistros.Add(segmentoR);
                var segmentoS8Email = ObterSegmentoS8Email(documento, headerLote.LoteDeServico);
                if (segmentoS8Email != null) listaDeRegistros.Add(segmentoS8Email);
            }
        }

        /// <summary>
        /// Produces an S segment with print type "8" whose message field carries the payer's e-mail
        /// address. It is produced only when the document asks the bank to send the boleto by
        /// e-mail and an address is present.
        /// </summary>
        private BancoDoBrasilCob240SegmentoS1E2 ObterSegmentoS8Email(DocumentoCobranca documento, string loteServico)
        {
            if (!documento.BancoEnviaBoletoPorEmail)
                return null;
            if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail))
                return null;
            TotalRegistroLote++;
            var registro = new BancoDoBrasilCob240SegmentoS1E2
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                TipoImpressao = "8",
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                Mensagem = documento.Sacado.EnderecoDeEmail
            };
            return registro;
        }

        private BancoDoBrasilCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            // Only fine and discount messages meant for the remittance (alone or with the boleto)
            // are considered for the R segment.
            var tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Desconto
            };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagensAplicaveis = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            if (mensagensAplicaveis.Count() == 0m)
                return null;
            var listaDescontos = mensagensAplicaveis.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto).OrderBy(x => x.Codigo).ToList();
            var multa = mensagensAplicaveis.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);
            // When there are no discounts, the only messages left are fines. The R segment is then
            // dropped if the first fine's Valor is zero, even if it has a Percentual.
            if (!listaDescontos.Any() && multa?.Valor == 0)
                return null;

            // The first discount (lowest Codigo) supplies the code for both the second and third
            // discount fields. Its own value and date go into the P segment through
            // PreencherDesconto1.
            var codigoDesconto = listaDescontos.FirstOrDefault()?.CodigoInstrucao;
            TotalRegistroLote++;
            var registroR = new BancoDoBrasilCob240SegmentoR
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                AcaoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                CodigoDesconto2 = codigoDesconto,
                CodigoDesconto3 = codigoDesconto
            };
            // With per-day early-payment discount, only the discount codes are filled. Otherwise
            // the second and third discounts in Codigo order fill the value and date slots: with
            // discounts of Codigo 1, 2 and 3, Codigo 2 goes to slot 2 and Codigo 3 to slot 3.
            if (!ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao)
            {
                var desconto2 = listaDescontos.Skip(1).FirstOrDefault();
                var descontoPorDia2 = desconto2?.Codigo;
                // The lifted comparison is false when no such discount exists (null) or when its
                // Codigo is not positive, so the slot then stays empty.
                if (descontoPorDia2 > 0)
                {
                    registroR.ValorDesconto2 = desconto2.Valor;
                    registroR.DataDesconto2 = desconto2.Data.ToString("ddMMyyyy");
                }

                var desconto3 = listaDescontos.Skip(2).FirstOrDefault();
                var descontoPorDia3 = desconto3?.Codigo;
                if (descontoPorDia3 > 0)
                {
                    registroR.ValorDesconto3 = desconto3.Valor;
                    registroR.DataDesconto3 = desconto3.Data.ToString("ddMMyyyy");
                }
            }

            // When there is no fine, or the fine's Valor is zero or negative, the R segment is
            // returned with only its discount data.
            if (!(multa?.Valor > 0)) return registroR;

            registroR.CodigoMulta = multa.CodigoInstrucao;
            registroR.DataMulta = multa.Data.ToString("ddMMyyyy");
            // Sends the fine's Percentual when its instruction code equals the Percentual fine
            // type, and its Valor otherwise. The number is formatted with two decimals and then
            // stripped of ',' and '.', so 1234.5 becomes "123450" under both pt-BR and en-US
            // separators.
            registroR.ValorMulta = multa.CodigoInstrucao != TipoMultaEnum.Percentual.To<int>().ToString()
                ? multa.Valor.ToString("N2").RemoveCharacter(",.", "")
                : multa.Percentual.ToString("N2").RemoveCharacter(",.", "");

            return registroR;
        }

        private BancoDoBrasilCob240HeaderLote ObterHeaderLote()
        {
            // Agency and account take the text before the first hyphen, so "1234-5" gives "1234",
            // and a value with no hyphen is kept whole. The check digits come from their own
            // fields.
            var headerLote = new BancoDoBrasilCob240HeaderLote
            {
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                VariacaoDaCarteira = ContaCorrenteCobranca.OutrasInformacoes1,
                CobrancaCedente = ContaCorrenteCobranca.OutrasInformacoes2 ?? "0",
                NumeroDaCarteira = ContaCorrenteCobranca.Carteira.Codigo,
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                DataGravacao = DateTime.Now.Date,
                LayoutLote = "042",
                TipoOperacao = "R",
                TipoServico = "01",
                LoteDeServico = ObterLoteDeServico().ToString(),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemovaSimbolos().RemovaAcentos().EmMaisculo(),
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                NumeroSeqRetorno = ContaCorrenteCobranca.NumeroRemessa.To<string>(),
            };
            // Counts the batch header itself in the batch total.
            TotalRegistroLote++;
            return headerLote;
        }

        private BancoDoBrasilCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento)
        {
            // Counts the P segment before its sequence number is taken in the initializer below.
            TotalRegistroLote++;
            var segmentoP = new BancoDoBrasilCob240SegmentoP
            {
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                AcaoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                Carteira = ConversorDeCarteiraBancoDoBrasil240.ObterConversaoDaCarteira(ContaCorrenteCobranca),
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                Aceito = documento.Aceito,
                NumeroDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
                SeuNumero = documento.NumeroControle,
                DataEmissao = documento.DataDocumento.To<DateTime>(),
                ValorDoTitulo = documento.ValorDocumento.ToString("N2").RemoveCharacter(",.", ""),
                CodigoMoeda = 9.ToString(),
                TipoDeDocumento = "2",
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                IndicacaoEmissao = documento.BancoEmiteBoleto ? "1" : "2",
                IndicacaoDistribuicao = ObterTipoDistribuicaoBoleto(documento),
                EspecieTitulo = documento.TipoDocumento,
                FormaDeCadastro = "1",
                ValorAbatimento = documento.ValorAbatimento
            };
            // The company's own nosso número is sent only when the bank neither prints the boleto
            // nor generates the number. Hyphens are removed, so "12345-6" becomes "123456".
            if (!documento.BancoEmiteBoleto &&
                !documento.BancoGeraNossoNumero)
            {
                segmentoP.NossoNumero = documento.NossoNumero.RemoveCharacter("-", "");
            }

            // Write-off or return instructions are filled only for a positive code. Otherwise
            // those fields keep their defaults.
            if (documento.CodigoBaixaDevolucao > 0)
            {
                segmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
                segmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
            }
            // These helpers run after the initializer and may replace its values. The
            // foreign-currency step runs last and overwrites the currency code and amount, and
            // PreencherJuros skips foreign-currency documents entirely.
            PreencherDesconto1(documento, segmentoP);
            PreencherJuros(documento, segmentoP);
            PreencherProtesto(documento, segmentoP);
            PreencherMoedaEstrangeiraSeNecessario(documento, segmentoP);

            // The collecting agency is filled only when the document sets CendenteDifBoleto, with
            // symbols removed. It stays null if AgenciaCedente is null.
            if (!documento.CendenteDifBoleto) return segmentoP;

            segmentoP.AgenciaCobranca = documento.AgenciaCedente?.NoSimbols()
;

            return segmentoP;
        }

        private string ObterTipoDistribuicaoBoleto(DocumentoCobranca documento)
        {
            // Pix QR code generation or remittance action "61" forces distribution "0", formatted
            // with the invariant culture. Otherwise the document's emission and distribution type
            // decides.
            if (ContaCorrenteCobranca.GerarQrCodePix || ContaCorrenteCobranca.AcaoRemessa == "61")
            {
                return 0m.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            return ObterTipoDeDistribuicaoBoleto(documento);
        }

        private string ObterTipoDeDistribuicaoBoleto(DocumentoCobranca documento)
        {
          // A bank-delivered boleto maps to "1" and e-mail delivery to "3". Company delivery and
          // any unlisted value fall to "2".
          switch (documento.TipoEmissaoDistribuicaoTituloEnum)
          {
            case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnvia:
            case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnvia:
              return "1";
            case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnviaEmail:
            case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnviaEmail:
              return "3";
            case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteEnvia:
              return "2";
            default:
              return "2";
          }
        }

        private void PreencherMoedaEstrangeiraSeNecessario(DocumentoCobranca documento, BancoDoBrasilCob240SegmentoP segmentoP)
        {
            // Foreign-currency documents send the currency quantity both in the IOF field and as
            // the title amount, using currency code 2 instead of 9. The amount uses five decimals
            // with the separators removed, so 10.5 becomes "1050000".
            if (!documento.MoedaEstrangeira) return;

            segmentoP.ValorIof = documento.QuantidadeMoeda;
            segmentoP.CodigoMoeda = 2.ToString();
            segmentoP.ValorDoTitulo = documento.QuantidadeMoeda.ToString("N5").RemoveCharacter(",.", "");
        }

        private static void PreencherDesconto1(DocumentoCobranca documento, BancoDoBrasilCob240SegmentoP segmentoP)
        {
            var mensagensAplicaveis = documento.Mensagens;
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Takes the first discount in code order. Like the R segment, this list is
            // sorted by Codigo.
            var desconto = mensagensAplicaveis.Where(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(d.DestinoEnum)).OrderBy(d => d.Codigo).FirstOrDefault();
            if (desconto == null) return;
            // Only the first applicable discount, in Codigo order, goes into the P segment. With
            // no discount, the P discount fields stay at their defaults.
            segmentoP.CodigoDesconto = desconto.CodigoInstrucao;
            segmentoP.DataDesconto1 = desconto.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = desconto.Valor;
        }

        private static void PreencherProtesto(DocumentoCobranca documento, BancoDoBrasilCob240SegmentoP segmentoP)
        {
            // Negativation sets protest code "8" and takes the day count from the document itself.
            // Any other setting looks for a protest message instead.
            if (documento.ProtestoNegativacao == TipoProtestoNegativacaoEnum.Negativar)
            {
                segmentoP.CodigoProtesto = "8";
                segmentoP.DiasProtesto = documento.DiasProtesto.To<string>();
            }
            else
            {
                var mensagensAplicaveis = documento.Mensagens;
                var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
                // Takes the first matching protest message in list order, which is not sorted by
                // Codigo, unlike the discounts.
                var protestoNegativacao = mensagensAplicaveis.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(d.DestinoEnum));
                if (protestoNegativacao != null)
                {
                    segmentoP.CodigoProtesto = protestoNegativacao.CodigoInstrucao;
                    segmentoP.DiasProtesto = protestoNegativacao.DiasAplicar.To<string>();
                }
                else
                {
                    // Without a protest message, the numeric value of the "do not protest"
                    // instruction is sent.
                    segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
                }
            }
        }

        private static void PreencherJuros(DocumentoCobranca documento, BancoDoBrasilCob240SegmentoP segmentoP)
        {
            if (documento.MoedaEstrangeira) return;

            var mensagensAplicaveis = documento.Mensagens;
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Takes the first applicable interest message in list order.
            var juros = mensagensAplicaveis.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(d.DestinoEnum));
            if (juros != null)
            {
                segmentoP.CodigoJuros = juros.CodigoInstrucao;
                segmentoP.DataJuros = juros.Data.ToString("ddMMyyyy");
                // The per-day value is sent when the instruction code is the value-per-day type.
                // Any other code sends the percentage in the same field.
                var jurosValorPercentual = juros.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString() ?
                        juros.Valor : juros.Percentual;
                segmentoP.JurosDia = jurosValorPercentual;
            }
            else
            {
                // Posição 74 do registro que contém 3 refere-se a obrigatório isento
                segmentoP.CodigoJuros = "3";
            }
        }

        /// <summary>
        /// Builds the payer and guarantor data of the Q segment, counting it in the batch total and
        /// giving it the next detail sequence number. Names, neighbourhood and city are upper-cased
        /// with accents removed, and CPF/CNPJ and CEP have symbols removed.
        /// </summary>
        private BancoDoBrasilCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento)
        {
            TotalRegistroLote++;
            var segmentoP = new BancoDoBrasilCob240SegmentoQ
            {
                Banco = ContaCorrenteCobranca.Banco,
                TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomeDoSacado = documento.Sacado.Nome.ToUpper().RemoverAcentos(),
                EnderecoDoSacado = ObterEnderecoCompletoDoSacado(documento),
                BairroSacado = documento.Sacado.BairroDoFavorecido.ToUpper().RemoverAcentos(),
                CepSacado = documento.Sacado.Cep.RemovaSimbolos(),
                CidadeSacado = documento.Sacado.Cidade.ToUpper().RemoverAcentos(),
                UfSacado = documento.Sacado.Uf.ToUpper(),
                AcaoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                TipoInscricaoSacador = ObterTipoDeInscricaoSacador(documento),
                InscricaoSacador = documento.SacadorAvalista.CnpjCpf.RemovaSimbolos(),
                NomeDoSacador = documento.SacadorAvalista.Nome,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return segmentoP;
        }

        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            // string.Concat treats null parts as empty. For example, type "RUA", street "DAS
            // FLORES", number "10" and no complement give "RUA DAS FLORES, 10 -" after trimming;
            // the separators stay even when their parts are missing.
            var endereco = string.Concat(new[]
                               {
                                   documento.Sacado.TipoDeEndereco?.NoAccents(),
                                   " ",
                                   documento.Sacado?.Endereco?.NoAccents(),
                                   ", ",
                                   documento.Sacado.NumeroDoEndereco?.NoAccents(),
                                   " - ",
                                   documento.Sacado.ComplementoDoEndereco?.NoAccents()
                               }).Trim();
            endereco = endereco.TrimStart();
            return endereco;
        }

        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            // The guarantor's registration type is empty when it has no CPF/CNPJ. Otherwise it is
            // mapped like the other registration types.
            return string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf) ? "" : ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
        }

        private int ObterLoteDeServico()
        {
            // Pre-increment, so the first call returns 1.
            return ++LoteDeRegistro;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // The batch trailer is built before it is added, so it counts itself through the
            // TotalRegistroLote increment. The file trailer then sees the batch trailer in the
            // list.
            var tailerDoLote = ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(tailerDoLote);
            var trailer = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(trailer);
        }

        private BancoDoBrasilCob240Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            // Counts the batch header records in the list, which gives 1 with the single batch
            // built here.
            var quantidadesLotes = listaDeRegistros.Where(x => x.GetType() == typeof(BancoDoBrasilCob240HeaderLote)).Cast<BancoDoBrasilCob240HeaderLote>().Count();
            var trailer = new BancoDoBrasilCob240Trailer
            {
                Banco = ContaCorrenteCobranca.Banco,
                QuantidadeLote = quantidadesLotes.To<string>(),
                QuantidadeRegistro = (listaDeRegistros.Count + 1).ToString()
            };
            return trailer;
        }

        private BancoDoBrasilCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            TotalRegistroLote++;
            // Finds the batch header by its exact runtime type to repeat its batch number. The
            // null-conditional leaves the number null if no header is found.
            var headerLote = (BancoDoBrasilCob240HeaderLote)listaDeRegistros.FirstOrDefault(x => x.GetType() == typeof(BancoDoBrasilCob240HeaderLote));
            var trailerLote = new BancoDoBrasilCob240TrailerLote
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = headerLote?.LoteDeServico,
                QuantidadeRegistroLote = TotalRegistroLote.ToString()
            };
            return trailerLote;
        }

        private BancoDoBrasilCob240Header ObterRegistroHeaderArquivo()
        {
            // Unlike the batch header, the company name here only has its accents removed. The
            // date and the time come from two separate clock reads, DateTime.Today and
            // DateTime.Now.
            var headerArquivo = new BancoDoBrasilCob240Header
            {
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                NumeroDaCarteira = ContaCorrenteCobranca.Carteira.Codigo,
                CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                VariacaoDaCarteira = ContaCorrenteCobranca.OutrasInformacoes1,
                CobrancaCedente = ContaCorrenteCobranca.OutrasInformacoes2 ?? "0",
                DataGeracao = System.DateTime.Today,
                HoraGeracao = System.DateTime.Now.ToString("HHmmss"),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                NomeDoBanco = "BANCO DO BRASIL S.A",
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };
            return headerArquivo;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Increments before returning, so the first detail record is 1 and each later P, Q, R
            // or S record gets the next number.
            SequencialRegistroArquivo++;
            return SequencialRegistroArquivo;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // CPF maps to "1", CNPJ to "2", and any other registration type to "0".
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cpf: return "1";
                case EnumTipoDeInscricaoGenerico.Cnpj: return "2";
                default: return "0";
            }
        }
    }
}
