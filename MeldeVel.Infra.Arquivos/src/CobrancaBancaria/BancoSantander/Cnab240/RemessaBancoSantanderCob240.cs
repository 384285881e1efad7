/*
 * Builds the records of a Santander CNAB 240 collection remittance file from
 * ContaCorrenteCobranca: a file header, one batch header, then for each document a segment P.
 * Unless the remittance action is "02", "06", "09" or "04", a segment Q and optional R and Y03
 * segments follow each P. A batch trailer and a file trailer close the list. CrieListaDeRegistros
 * returns these objects in that order, and CrieEngineDeGeracaoDoArquivo supplies a FileHelpers
 * MultiRecordEngine that knows their classes. Three instance counters carry state between the
 * builders, and the trailers read the list already built, so they must be created last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240
{
    public class RemessaBancoSantanderCob240 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Sequence number for detail segments, advanced by ObterSequencialRegistroNoArquivo for
        /// each P, Q, R and Y03, so they get 1, 2, 3… in list order. Nothing here resets it, so a
        /// second list built by the same instance continues the numbering.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        /// <summary>
        /// Batch number. Only ObterHeaderLote advances it, once per list, so the first list gets
        /// batch "1".
        /// </summary>
        private int LoteDeRegistro { get; set; }
        /// <summary>
        /// Records inside the batch, counting batch header and batch trailer but not file header or
        /// trailer. Each builder increments it only when it really produces a record: batch header,
        /// P, Q and batch trailer give 4.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        public RemessaBancoSantanderCob240()
        {
            LayoutBancario = new BancoSantanderCob240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every object placed in the list must be of one of these classes so the engine can
            // write it with that class's fixed-width layout.
            var engine = new MultiRecordEngine(
                typeof(BancoSantanderCob240Header),
                typeof(BancoSantanderCob240HeaderLote),
                typeof(BancoSantanderCob240SegmentoP),
                typeof(BancoSantanderCob240SegmentoQ),
                typeof(BancoSantanderCob240SegmentoR),
                typeof(BancoSantanderCob240SegmentoS1),
                typeof(BancoSantanderCob240SegmentoS2),
                typeof(BancoSantanderCob240SegmentoY03),
                typeof(BancoSantanderCob240TrailerLote),
                typeof(BancoSantanderCob240Trailer));
            return engine;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // Order matters: AdicioneTrailler counts the list and reads TotalRegistroLote, so it
            // has to run after all detail segments are added.
            var listaDeRegistros = new List<object>();
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registro0 = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registro0);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            var headerLote = ObterHeaderLote();
            listaDeRegistros.Add(headerLote);
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var segmentoP = ObterSegmentoP(documento);
                // Each segment carries the batch number of the single batch header created above.
                segmentoP.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(segmentoP);
                // For these actions only P is written; Q, R and Y03 are skipped and do not advance
                // either counter.
                if(EhParaRemoverSegmentosOpcionais())
                    continue;
                var segmentoQ = ObterSegmentoQ(documento);
                segmentoQ.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(segmentoQ);
                // R and Y03 builders return null when they have nothing to send, and null is never
                // added to the list.
                var segmentoR = ObterSegmentoR(documento, headerLote.LoteDeServico);
                if(segmentoR != null)
                    listaDeRegistros.Add(segmentoR);
                var segmentoY3 = ObterSegmentoY3(documento, headerLote.LoteDeServico);
                if(segmentoY3 != null)
                    listaDeRegistros.Add(segmentoY3);
            }

        }

        private bool EhParaRemoverSegmentosOpcionais()
        {
            // Matching is by exact string equality, so "2" would not match "02".
            List<string> acoesNaoSaoParaIncluirAsOpcionais = new()
                {"02", "06", "09", "04"};
            return acoesNaoSaoParaIncluirAsOpcionais.Contains(ContaCorrenteCobranca.AcaoRemessa);
        }

        private BancoSantanderCob240SegmentoY03 ObterSegmentoY3(DocumentoCobranca documento, string loteServico)
        {
            // Without a Pix key no Y03 is produced and no counter moves.
            if(string.IsNullOrEmpty(documento.ChavePix) == true)
                return null;
            
            // Counted before the sequence number is taken, like the other segments.
            TotalRegistroLote++;
            var registroY3 = new BancoSantanderCob240SegmentoY03()
            {
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                
                TipoChave = ObterTipoChavePix(documento),
                ChavePix = documento.ChavePix,
                TxIdPix = documento.TxIdPix
            };
            
            return registroY3;
        }

        /// <summary>
        /// Maps TipoChavePix to the key-type code of Y03; 4 and 5 share "5", and any other value
        /// gives "0".
        /// </summary>
        private string ObterTipoChavePix(DocumentoCobranca documento)
        {
            switch(documento.TipoChavePix)
            {
                case 1: return "3";
                case 2: return "4";
                // Only reached from ObterSegmentoY3, after the key was checked non-empty. An
                // 11-character key gives "1", a 14-character one "2".
                case 3: return documento.ChavePix.Length > 11 ? "2" : "1";
                case 4:
                case 5: return "5";
                default: return "0";
                
            }
        }

        private BancoSantanderCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            
            // Only fine and discount messages meant for the remittance (alone or with the slip)
            // feed segment R.
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Desconto };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagens = documento.Mensagens
                .Where(x => tiposDeMensagens.Contains(x.TipoEnum) &&
                            destinoMensagenm.Contains(x.DestinoEnum))
                .ToList();

            // No such message at all means no segment R.
            if(mensagens.Count == 0)
                return null;

            // The first discount message, already sent as discount 1 in segment P, is skipped. The
            // remaining discounts are ordered by Codigo, and only the first of them is used below,
            // as the second discount of segment R.
            var listaDescontos = mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto).Skip(1).OrderBy(x => x.Codigo).ToList();
            
            var multa = mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);
            // Null also comes back when no second discount remains and the first fine found has a
            // value of zero.
            if(listaDescontos.Any() == false && multa?.Valor == 0)
                return null;

            // Counted only once it is certain the segment will be written.
            TotalRegistroLote++;
            var registro = new BancoSantanderCob240SegmentoR 
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
            };

            var desconto = listaDescontos.FirstOrDefault();
            // A discount with Codigo zero or less leaves the discount 2 fields empty.
            if(desconto?.Codigo > 0)
            {
                registro.CodigoDesconto2 = desconto.CodigoInstrucao;
                registro.ValorDesconto2 = desconto.Valor;
                registro.DataDesconto2 = desconto.Data.ToString("ddMMyyyy");
            }

            // Without a positive fine value the record goes out with only the discount data.
            if((multa?.Valor > 0) == false)
                return registro;

            registro.CodigoMulta = multa.CodigoInstrucao;
            registro.DataMulta = multa.Data.ToString("ddMMyyyy");
            // Any instruction other than the percentage one sends Valor, else Percentual, both
            // with two decimals before NoSimbols: 2.5 becomes "2.50" first.
            registro.ValorMulta = multa.CodigoInstrucao != TipoMultaEnum.Percentual.To<int>().ToString() 
                                    ? multa.Valor.ToString("N2").NoSimbols() 
                                    : multa.Percentual.ToString("N2").NoSimbols();
            return registro;
        }

        private BancoSantanderCob240HeaderLote ObterHeaderLote()
        {
            // The transmission parameter is taken from OutrasInformacoes1, the same value the file
            // header uses.
            var headerLote = new BancoSantanderCob240HeaderLote
            {
                ParametroTransmissao = ContaCorrenteCobranca.OutrasInformacoes1.RemovaSimbolos().RemovaEspacos(),
                Banco = ContaCorrenteCobranca.Banco,

                DataGeracao = DateTime.Now.Date,
                LayoutLote = "030",
                TipoOperacao = "R",
                TipoServico = "01"
            };

            // Advances the batch counter; the batch trailer later copies this number from the
            // list.
            var c = ObterLoteDeServico();
            headerLote.LoteDeServico = c.ToString();
            headerLote.NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().EmMaisculo();
            headerLote.TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao);
            headerLote.NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos();
            headerLote.NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.To<string>();
            // Counts the batch header itself in the batch total.
            TotalRegistroLote++;
            return headerLote;
        }

        private BancoSantanderCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento)
        {
            TotalRegistroLote++;
            var registroP = new BancoSantanderCob240SegmentoP()
            {
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                DigitoContaCorrente = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                ContaCobranca = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                DigitoContaCobranca = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                Aceito = documento.Aceito,
                TipoCobranca = ContaCorrenteCobranca.Carteira.Codigo,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDocumento = documento.NumeroDocumento.RemoveCharacter("_", ""),
                SeuNumero = documento.NumeroControle,
                DataEmissao = documento.DataDocumento.To<DateTime>(),
                ValorDoTitulo = documento.ValorDocumento,             
                TipoDocumento = "1",
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                EspecieTitulo = documento.TipoDocumento,
                FormaDeCadastramento = "1",
                ValorAbatimento = documento.ValorAbatimento
            };
            // The nosso número is sent, without '-', only when the bank does not issue the slip.
            if(documento.BancoEmiteBoleto == false)
            {
                registroP.NossoNumero = documento.NossoNumero.RemoveCharacter("-", "");
            }

            // A positive code sends its own days; otherwise code "2" is sent and the days field
            // stays unset.
            if(documento.CodigoBaixaDevolucao > 0)
            {
                registroP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
                registroP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
            }
            else
            {
                registroP.CodigoBaixaDevolucao = "2";
            }

            // Discount 1, interest and protest come from the document's messages and fill fields
            // of P.
            PreencherDesconto1(documento, registroP);
            PreencherJuros(documento, registroP);
            PreencherProtesto(documento, registroP);
            // The collecting agency is filled only when the document flags a beneficiary different
            // from the slip's.
            if(documento.CendenteDifBoleto == false)
                return registroP;

            registroP.AgenciaCobranca = documento.AgenciaCedente?.Split('-')[0];
            // The check digit is the part after '-', or null when AgenciaCedente has no '-' or is
            // null.
            registroP.AgenciaCobrancaDac = documento.AgenciaCedente?.Split('-').ElementAtOrDefault(1);
            
            return registroP;
        }

        private BancoSantanderCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento)
        {
            TotalRegistroLote++;
            var registroQ = new BancoSantanderCob240SegmentoQ()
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
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                TipoInscricaoSacador = ObterTipoDeInscricaoSacador(documento),
                InscricaoSacador = documento.SacadorAvalista.CnpjCpf?.RemovaSimbolos(),
                NomeDoSacador = documento.SacadorAvalista.Nome?.RemoverAcentos().EmMaisculo(),
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
            };

            return registroQ;
        }

        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            // Gives "type street, number - complement"; Trim only strips outer whitespace.
            return $"{documento.Sacado.TipoDeEndereco.NoAccents()} {documento.Sacado.Endereco.NoAccents()}, {documento.Sacado.NumeroDoEndereco.NoAccents()} - {documento.Sacado.ComplementoDoEndereco.NoAccents()}".Trim();
        }

        private static void PreencherDesconto1(DocumentoCobranca documento, BancoSantanderCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // This first matching discount is the one ObterSegmentoR skips, so it is not sent
            // twice.
            var desconto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(d.DestinoEnum));
            if(desconto == null)
                return;
            segmentoP.CodigoDesconto1 = desconto.CodigoInstrucao;
            segmentoP.DataDesconto1 = desconto.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = desconto.Valor;
        }

        private void PreencherProtesto(DocumentoCobranca documento, BancoSantanderCob240SegmentoP segmentoP)
        {
            // The beneficiary-profile option sends code "3" with no days, ignoring protest
            // messages.
            if (documento.ProtestoNegativacao == TipoProtestoNegativacaoEnum.UtilizarPerfilBeneficiario)
                segmentoP.CodigoProtesto = "3";
            else
            {
                var destinoMensagenm = new List<DestinoMensagenEnum>
                    { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
                var protesto = documento.Mensagens.FirstOrDefault(d =>
                    d.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(d.DestinoEnum));
                // No protest message for the remittance gives code "0" and no days.
                if (protesto == null)
                {
                    segmentoP.CodigoProtesto = "0";
                    return;
                }

                segmentoP.CodigoProtesto = protesto.CodigoInstrucao;
                segmentoP.DiasProtesto = protesto.DiasAplicar.To<string>();
                return;
            }
        }

        private static void PreencherJuros(DocumentoCobranca documento, BancoSantanderCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
                    { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Only the first interest message meant for the remittance is used.
            var juros = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(d.DestinoEnum));
            if(juros == null)
            {
                // No interest message sends code "3" and leaves date and value empty.
                segmentoP.CodigoJuros = "3";
                return;
            }

            segmentoP.CodigoJuros = juros.CodigoInstrucao;
            // Interest starts from the due date.
            segmentoP.DataJuros = documento.DataVencimento.ToString("ddMMyyyy");
            // The per-day instruction sends Valor with two decimals; any other sends Percentual
            // with five, so 0.033 becomes "0.03300" before NoSimbols.
            var valor = juros.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString()
                ? juros.Valor.ToString("N2").NoSimbols()
                : juros.Percentual.ToString("N5").NoSimbols();

            segmentoP.JurosDia = valor;
        }

        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            // Without a sacador CNPJ/CPF the type is left empty instead of "0".
            return string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf) ? "" : ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
        }

        private int ObterLoteDeServico()
        {
            LoteDeRegistro++;
            return LoteDeRegistro;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // The batch trailer is added before the file trailer is built so the file trailer's
            // record count includes it.
            var registroTrailerLote = ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(registroTrailerLote);

            var registroTrailler = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(registroTrailler);
        }

        private BancoSantanderCob240Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            // Counts batch headers in the list; this class makes one, so this gives 1.
            var quantidadeDeLote = listaDeRegistros.Where(x => x.GetType() == typeof(BancoSantanderCob240HeaderLote)).Cast<BancoSantanderCob240HeaderLote>().Count();
            // Adds one for the file trailer itself, not yet in the list. With header, batch
            // header, P, Q and batch trailer, the list holds 5, so "6" is sent.
            var quantidadeDeRegistro = listaDeRegistros.Count + 1;
            var registroTrailler = new BancoSantanderCob240Trailer()
            {
                Banco = ContaCorrenteCobranca.Banco,
                QuantidadeLote = quantidadeDeLote.To<string>(),
                QuantidadeRegistro = quantidadeDeRegistro.ToString()
            };
            return registroTrailler;
        }

        private BancoSantanderCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            // Copies the batch number from the first batch header; the increment below counts this
            // trailer in the batch total.
            var headerLote = (BancoSantanderCob240HeaderLote)listaDeRegistros.FirstOrDefault(x => x.GetType() == typeof(BancoSantanderCob240HeaderLote));
            TotalRegistroLote++;
            return new BancoSantanderCob240TrailerLote()
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = headerLote?.LoteDeServico,
                QuantidadeRegistroLote = TotalRegistroLote.ToString()
            };
        }

        private BancoSantanderCob240Header ObterRegistroHeaderArquivo()
        {
            // The file sequence number is the remittance number, and the generation date is today.
            var headerRegistro = new BancoSantanderCob240Header
            {
                Banco = ContaCorrenteCobranca.Banco,
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                ParametroTransmissao = ContaCorrenteCobranca.OutrasInformacoes1.RemovaSimbolos().RemovaEspacos(),
                CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().EmMaisculo(),
                NomeDoBanco = "BANCO SANTANDER",
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
            };
            return headerRegistro;
        }

        /// <summary>
        /// Shared by file header, batch header, sacado and sacador: CNPJ gives "2", CPF "1",
        /// anything else "0".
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

        private int ObterSequencialRegistroNoArquivo()
        {
            SequencialRegistroArquivo++;
            return SequencialRegistroArquivo;
        }

    }
}
