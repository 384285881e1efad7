/*
 * Builds the ordered list of CNAB 240 remittance records for bank code 341, which the base class
 * writes through a FileHelpers MultiRecordEngine: one file header, one batch header, segments P
 * and Q for each collection document plus an optional segment R, then a batch trailer and a file
 * trailer. CrieListaDeRegistros sets that order, and the order matters because three instance
 * counters are shared across the builders: a file-wide sequence from
 * ObterSequencialRegistroNoArquivo, a batch number from ObterLoteDeServico, and TotalRegistroLote,
 * which every batch-level builder increments. Both trailers are derived by counting and summing
 * the records already in the list, so they must be built last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240
{
    public class RemessaBancoItauCob240 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// File-wide sequence that starts at 0 and is post-incremented. The file header takes 0,
        /// then each P, Q and emitted R takes the next value in creation order. The batch header
        /// and both trailers never consume one.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        /// <summary>
        /// Batch counter, pre-incremented, so the single batch built here is numbered 1.
        /// </summary>
        private int LoteDeRegistro { get; set; }
        /// <summary>
        /// Count reported by the batch trailer: the batch header, each P and Q, each emitted R, and
        /// the batch trailer itself. Two documents without R give 1 + 4 + 1 = 6.
        /// </summary>
        private int TotalRegistroLote { get; set; }
        public RemessaBancoItauCob240() => LayoutBancario = new BancoItauCob240Layout();
        /// <summary>
        /// Each object in the returned list must be an instance of one of these registered types
        /// for the engine to write it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(typeof(BancoItauCob240Header), typeof(BancoItauCob240HeaderLote), typeof(BancoItauCob240SegmentoP), typeof(BancoItauCob240SegmentoQ), typeof(BancoItauCob240SegmentoR), typeof(BancoItauCob240SegmentoY), typeof(BancoItauCob240TrailerLote), typeof(BancoItauCob240Trailer));


        /// <summary>
        /// Banco falls back to the assignor account's bank code only when it is unset, and it is
        /// set before any segment R copies it.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            ContaCorrenteCobranca.Banco = ContaCorrenteCobranca.Banco ?? ContaCorrenteCobranca.ContaCedente.CodigoDoBanco;
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeader = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeader);
        }
        /// <summary>
        /// The header is built first so that its LoteDeServico can be stamped on each segment. The
        /// batch trailer is built after the loop because it counts and sums the P segments and
        /// reads TotalRegistroLote. With no documents the trailer reports 2 records, 0 titles and a
        /// total of 0.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            var registroHeaderlote = ObterHeaderLote();
            listaDeRegistros.Add(registroHeaderlote);
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var segmentoP = ObterSegmentoP(documento, registroHeaderlote.LoteDeServico);
                segmentoP.LoteDeServico = registroHeaderlote.LoteDeServico;
                listaDeRegistros.Add(segmentoP);

                var segmentoQ = ObterSegmentoQ(documento, registroHeaderlote.LoteDeServico);
                segmentoQ.LoteDeServico = registroHeaderlote.LoteDeServico;
                listaDeRegistros.Add(segmentoQ);

                // A null return means no R record is added and no sequence number is consumed.
                var segmentoR = ObterSegmentoR(documento, registroHeaderlote.LoteDeServico);
                if (segmentoR != null)
                    listaDeRegistros.Add(segmentoR);
            }
            var registroTrailer = ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(registroTrailer);
        }

        /// <summary>
        /// Carries discounts 2 and 3 and the fine. Only Multa and Desconto messages bound for the
        /// remittance (Remessa or BoletoERemessa) count here, while discount code 1 goes in segment
        /// P.
        /// </summary>
        private BancoItauCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum>
                {TipoMensagemEnum.Multa, TipoMensagemEnum.Desconto};

            var destinoMensagenm = new List<DestinoMensagenEnum> {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};
            var mensagensSegundoDestino = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            if (mensagensSegundoDestino.Count() == 0) return null;

            var descontosMaioresQueUm = mensagensSegundoDestino.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && x.Codigo > 1).OrderBy(x => x.Codigo).ToList();
            var multa = mensagensSegundoDestino.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);

            // Skips R when there is no discount above code 1 and the fine is zero. With no fine at
            // all, the null comparison is false, so an R with only its identifying fields is still
            // emitted, for example when only a code-1 discount matched.
            if (!descontosMaioresQueUm.Any() && multa?.Valor == 0) return null;

            // The sequence number is drawn only after both early returns, so a skipped R leaves no
            // gap in the numbering.
            var segmentoR = new BancoItauCob240SegmentoR
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                SequencialRegistroLote = (ObterSequencialRegistroNoArquivo()).To<string>(),
                AcaoRemessa = ContaCorrenteCobranca.AcaoRemessa
            };
            // Counted toward the batch total only when this R is actually returned.
            TotalRegistroLote++;

            // Codes 2 and 3 are looked up one by one, so any other code in the filtered list is
            // not written.
            var desconto2 = descontosMaioresQueUm.FirstOrDefault(x => x.Codigo == 2);
            if ((desconto2?.Codigo ?? 0) > 0)
            {
                segmentoR.ValorDesconto2 = desconto2.Valor;
                segmentoR.DataDesconto2 = desconto2.Data.ToString("ddMMyyyy");
            }

            var desconto3 = descontosMaioresQueUm.FirstOrDefault(x => x.Codigo == 3);

            if ((desconto3?.Codigo ?? 0) > 0)
            {
                segmentoR.ValorDesconto3 = desconto3.Valor;
                segmentoR.DataDesconto3 = desconto3.Data.ToString("ddMMyyyy");

            }
            // The fine fields stay empty when there is no fine or its value is zero or negative.
            if ((multa?.Valor ?? 0) <= 0) return segmentoR;

            segmentoR.CodigoMulta = multa.CodigoInstrucao;
            segmentoR.DataMulta = multa.Data.ToString("ddMMyyyy");

            // When the fine's instruction code equals the Percentual enum's number as text, the
            // percentage is written instead of the amount.
            var valordamulta = multa.CodigoInstrucao == TipoMultaEnum.Percentual.To<int>().ToString()
                ? multa.Percentual
                : multa.Valor;
            // The value is formatted with two decimals ("N2", current culture), passed through
            // NoSimbols, and left-padded with zeros to 15 characters.
            segmentoR.ValorMulta = valordamulta.ToString("N2").NoSimbols().PadLeft(15, '0');
            return segmentoR;
        }

        /// <summary>
        /// The company name comes from the first document's custom field whose name matches
        /// CampoNomeCedenteRemessa, ignoring case. An empty or missing value falls back to the
        /// assignor's name without accents. Either result is uppercased.
        /// </summary>
        private BancoItauCob240HeaderLote ObterHeaderLote()
        {
            var documentoComDados =
                ContaCorrenteCobranca.DocumentosCobranca
                    .FirstOrDefault(); //todos viram com os mesmos dados do banco / carteira / layout
            var campoNomeCedenteRemessa = documentoComDados?.MeusCampos.FirstOrDefault(x => x.Nome?.ToUpper() == ContaCorrenteCobranca.CampoNomeCedenteRemessa.ToUpper());
            string nomeDoCedenteRemessa = (string.IsNullOrEmpty(campoNomeCedenteRemessa?.Valor?.ToString())
                    ? ContaCorrenteCobranca.Cedente.Nome?.RemoverAcentos().ToUpper()
                    : campoNomeCedenteRemessa.Valor?.ToString()?.ToUpper());
            // Agency and account keep only the text before the first '-', so "1234-5" becomes
            // "1234". The check digit is sent in its own field.
            var headerLote =
                new BancoItauCob240HeaderLote
                {
                    Banco = "341",
                    Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                    Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                    ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                    DataGravacao = DateTime.Now.Date,
                    LayoutLote = "040",
                    TipoOperacao = "R",
                    TipoServico = "01",
                    LoteDeServico = ObterLoteDeServico().ToString(),
                    NomeDaEmpresa = nomeDoCedenteRemessa,
                    TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                    NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols().NoAccents(),
                    NumeroSeqRetorno = ContaCorrenteCobranca.NumeroRemessa.To<string>()
                };

            // The batch header is counted as the first batch record, but it takes no file sequence
            // number.
            TotalRegistroLote++;
            return headerLote;
        }

        /// <summary>
        /// Increments the batch count and draws the next file sequence number, so a document's Q
        /// always follows its P by one.
        /// </summary>
        private BancoItauCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento, string codigoDoLote)
        {
            TotalRegistroLote++;
            var segmentoP = new BancoItauCob240SegmentoP
            {
                NossoNumeroComDigito = documento.NossoNumero.NoAccents().NoSimbols(),
                Banco = "341",
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                NumeroDaCarteira = ContaCorrenteCobranca.Carteira.Codigo,
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                Aceito = documento.Aceito,
                AcaoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDocumento = documento.NumeroDocumento,
                SeuNumero = documento.NumeroControle,
                DataEmissao = documento.DataDocumento.To<DateTime>(),
                ValorDoTitulo = documento.ValorDocumento,
                SequencialRegistroLote = (ObterSequencialRegistroNoArquivo()).To<string>(),
                EspecieTitulo = documento.TipoDocumento,
                LoteDeServico = codigoDoLote,
                ValorAbatimento = documento.ValorAbatimento
            };

            // Each helper fills its optional fields only when matching data exists; otherwise
            // those properties keep their defaults.
            PreencherDesconto1(documento, segmentoP);

            PreencherJuros(documento, segmentoP);
            PreencherProtesto(documento, segmentoP);

            // The collecting agency is filled only when the document flags that the assignor
            // differs from the slip.
            if (!documento.CendenteDifBoleto) return segmentoP;
            segmentoP.AgenciaCobranca = documento.AgenciaCedente.NoSimbols();

            return segmentoP;
        }

        /// <summary>
        /// Negativar overrides any protest message and writes code "7" with the document's own
        /// DiasProtesto. Otherwise the first protest message bound for the remittance supplies the
        /// code and days, and with none both stay unset.
        /// </summary>
        private static void PreencherProtesto(DocumentoCobranca documento, BancoItauCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            IMensagem protesto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(d.DestinoEnum));

            if (documento.ProtestoNegativacao == TipoProtestoNegativacaoEnum.Negativar)
            {
                segmentoP.CodigoProtesto = "7";
                segmentoP.DiasProtesto = documento.DiasProtesto.To<string>();
                return;
            }

            if (protesto == null) return;
            segmentoP.CodigoProtesto = protesto.CodigoInstrucao;
            segmentoP.DiasProtesto = protesto.DiasAplicar.To<string>();
        }

        /// <summary>
        /// Besides discount 1, also copies the write-off/return code and days when
        /// CodigoBaixaDevolucao is positive.
        /// </summary>
        private static void PreencherDesconto1(DocumentoCobranca documento, BancoItauCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            if (documento.CodigoBaixaDevolucao > 0)
            {
                segmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
                segmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
            }

            // Only discount code 1 belongs in segment P; codes 2 and 3 are handled by
            // ObterSegmentoR.
            var desconto1 = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(d.DestinoEnum) && d.Codigo == 1);

            if (desconto1 == null) return;

            segmentoP.DataDesconto1 = desconto1.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = desconto1.Valor;
        }

        /// <summary>
        /// Uses the first Juros message bound for the remittance, and puts its date and daily
        /// amount in segment P.
        /// </summary>
        private static void PreencherJuros(DocumentoCobranca documento, BancoItauCob240SegmentoP segmentoP)
        {
            var juros = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && (d.DestinoEnum == DestinoMensagenEnum.Remessa || d.DestinoEnum == DestinoMensagenEnum.BoletoERemessa));

            if (juros == null) return;

            segmentoP.DataJuros = juros.Data.ToString("ddMMyyyy");
            segmentoP.JurosDia = juros.Valor;
        }

        /// <summary>
        /// Sacado and SacadorAvalista must be non-null, as must the payer's name, CnpjCpf,
        /// district, CEP, city and UF. Only the guarantor's CnpjCpf and Nome may be null.
        /// </summary>
        private BancoItauCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento, string codigoDoLote)
        {
            TotalRegistroLote++;

            var segmentoQ = new BancoItauCob240SegmentoQ
            {
                Banco = "341",
                TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomeDoSacado = documento.Sacado.Nome.ToUpper().RemoverAcentos(),
                EnderecoDoSacado = ObterEnderecoCompletoSacado(documento),
                BairroSacado = documento.Sacado.BairroDoFavorecido.ToUpper().RemoverAcentos(),
                CepSacado = documento.Sacado.Cep.RemovaSimbolos(),
                CidadeSacado = documento.Sacado.Cidade.ToUpper().RemoverAcentos(),
                UfSacado = documento.Sacado.Uf.ToUpper(),
                AcaoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                TipoInscricaoSacador = ObterTipoDeInscricaoSacador(documento),
                InscricaoSacador = documento.SacadorAvalista.CnpjCpf?.RemovaSimbolos(),
                NomeDoSacador = documento.SacadorAvalista.Nome?.ToUpper(),
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                LoteDeServico = codigoDoLote
            };
            return segmentoQ;
        }

        /// <summary>
        /// Joins type, street, number and complement with fixed separators. Null parts become
        /// empty, but the separators stay: "RUA", "FLORES", "10" and no complement give "RUA
        /// FLORES, 10 - ", which is trimmed to "RUA FLORES, 10 -".
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            string enderecoCompleto = string.Concat(new[]
           {
                               documento.Sacado.TipoDeEndereco?.NoAccents(),
                               " ",
                               documento.Sacado?.Endereco?.NoAccents(),
                                ", ",
                               documento.Sacado?.NumeroDoEndereco?.NoAccents(),
                                " - ",
                               documento.Sacado?.ComplementoDoEndereco?.NoAccents()
            }).Trim().TrimStart();
            return enderecoCompleto;
        }

        /// <summary>
        /// An empty guarantor CNPJ/CPF yields an empty type instead of "0".
        /// </summary>
        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            return string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf) ?
                    ""
                    : ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
        }

        private int ObterLoteDeServico() => ++LoteDeRegistro;

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(trailler);
        }

        /// <summary>
        /// Counts the batch headers in the list to get the number of batches. QuantidadeRegistro
        /// adds 1 for this trailer, which is not yet in the list: two documents without R give 7
        /// records plus 1, which is 8.
        /// </summary>
        private BancoItauCob240Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            int totalDeLotes = listaDeRegistros.Where(x => x.GetType() == typeof(BancoItauCob240HeaderLote)).Cast<BancoItauCob240HeaderLote>().Count();
            var trailler =
                new BancoItauCob240Trailer //UNICO - mesmo que tenha mais de um lote a quantidade é sempre a mesma
                {
                    Banco = "341",
                    QuantidadeLote = totalDeLotes.To<string>(),
                    QuantidadeRegistro = (listaDeRegistros.Count + 1).To<string>()
                };
            return trailler;
        }

        /// <summary>
        /// Takes the first batch header for its number, uses the P count as the title count, and
        /// sums the P values of ValorDoTitulo. It scans the whole list, which holds a single batch.
        /// </summary>
        private BancoItauCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            var headerLote = (BancoItauCob240HeaderLote)listaDeRegistros.FirstOrDefault(x => x.GetType() == typeof(BancoItauCob240HeaderLote));
            var qtdRegistrosLote = listaDeRegistros.Count(x => x.GetType() == typeof(BancoItauCob240SegmentoP));
            var pSegmentos = listaDeRegistros.Where(x => x.GetType() == typeof(BancoItauCob240SegmentoP)).Cast<BancoItauCob240SegmentoP>();
            var valorTotalTitulos = pSegmentos.Sum(x => x.ValorDoTitulo);

            // Incremented before the value is read, so the count includes this trailer.
            TotalRegistroLote++; //resolve o problema de somar na propriedadde Count do Trailer de Lote
            var trailerLote = new BancoItauCob240TrailerLote
            {
                Banco = "341",
                LoteDeServico = headerLote?.LoteDeServico,
                QuantidadeRegistroLote = (TotalRegistroLote).ToString(),
                QuantidadeTituloCobrancaSimples = qtdRegistrosLote.ToString(),
                ValorTituloCobrancaSimples = valorTotalTitulos
            };
            return trailerLote;
        }
        /// <summary>
        /// Unlike the batch header, the name here falls back only when the custom field's value is
        /// null, so an empty value is kept, and the field's value is not uppercased. Because it is
        /// built first, this header takes file sequence 0.
        /// </summary>
        private BancoItauCob240Header ObterRegistroHeaderArquivo()
        {
            var documentoComDados =
               ContaCorrenteCobranca.DocumentosCobranca
                   .FirstOrDefault(); //todos viram com os mesmos dados do banco / carteira / layout
            var campoNomeCedenteRemessa = documentoComDados?.MeusCampos.FirstOrDefault(x => x.Nome?.ToUpper() == ContaCorrenteCobranca.CampoNomeCedenteRemessa.ToUpper());
            string nomeDoCedenteRemessa = campoNomeCedenteRemessa?.Valor?.ToString()
                    ?? ContaCorrenteCobranca.Cedente.Nome?.RemoverAcentos().ToUpper();
            var header =
               new BancoItauCob240Header
               {
                   TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                   NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                   Banco = "341",
                   Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                   Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                   ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                   CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                   DataGeracao = DateTime.Today,
                   HoraGeracao = DateTime.Now.ToString("HHmmss"),
                   NomeDaEmpresa = nomeDoCedenteRemessa,
                   NomeDoBanco = "BANCO ITAU SA",
                   SequencialArquivo = (ObterSequencialRegistroNoArquivo()).ToString(),
                   LayoutArquivo = "040"
               };
            return header;
        }
        /// <summary>
        /// Post-increment: returns the current value, then advances the counter.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => SequencialRegistroArquivo++;
        /// <summary>
        /// Maps the inscription type to its layout code: CNPJ gives "2", CPF gives "1", and any
        /// other value gives "0".
        /// </summary>
        private string ObterTipoDeInscricao(Bancos.EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case Bancos.EnumTipoDeInscricaoGenerico.Cnpj: return "2";
                case Bancos.EnumTipoDeInscricaoGenerico.Cpf: return "1";
            }
            return "0";
        }

    }
}
