using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario
{
    /// <summary>
    /// Adds the user fields that billing needs to the invoice (OINV) and journal entry (OJDT)
    /// tables, skipping any that already exist.
    /// </summary>
    public class TodosOsContratoBancarioCriacaoDeCampoDeUsuario : ITodosOsContratoBancarioCriacaoDeCampoDeUsuario
    {
        private readonly ITodosOsCamposDeUsuariosDoSap _todosOsCamposDeUsuariosDoSap;

        private const string TabelaNomeoInv = "OINV";
        private const string TabelaNomeoOjdt = "OJDT";

        public TodosOsContratoBancarioCriacaoDeCampoDeUsuario(ITodosOsCamposDeUsuariosDoSap todosOsCamposDeUsuariosDoSap)
        {
            _todosOsCamposDeUsuariosDoSap = todosOsCamposDeUsuariosDoSap;
        }

        /// <summary>
        /// A null empresaLocal is passed through unchanged to the field store; this class does not
        /// check it.
        /// </summary>
        public void CriarCamposDeUsuario(EmpresaLocal empresaLocal = null)
        {
            var canposDeUsuario = new List<CampoDeUsuarioDoSap>
            {
                new CampoDeUsuarioDoSap
                {
                    // Four free-text info fields of 200 characters each; their aliases must stay
                    // stable, because existence is checked against what is already in the company.
                    TableID = TabelaNomeoInv, AliasID = "IB_Info01", Descr = "Informação 1", Type = TiposDeCamposDoSap.db_Alpha, SubType = SubTiposDeCamposDoSap.st_None, EditSize = 200
                },
                new CampoDeUsuarioDoSap
                {
                    TableID = TabelaNomeoInv, AliasID = "IB_Info02", Descr = "Informação 2", Type = TiposDeCamposDoSap.db_Alpha, SubType = SubTiposDeCamposDoSap.st_None, EditSize = 200
                },
                new CampoDeUsuarioDoSap
                {
                    TableID = TabelaNomeoInv, AliasID = "IB_Info03", Descr = "Informação 3", Type = TiposDeCamposDoSap.db_Alpha, SubType = SubTiposDeCamposDoSap.st_None, EditSize = 200
                },
                new CampoDeUsuarioDoSap
                {
                    TableID = TabelaNomeoInv, AliasID = "IB_Info04", Descr = "Informação 4", Type = TiposDeCamposDoSap.db_Alpha, SubType = SubTiposDeCamposDoSap.st_None, EditSize = 200
                }
            };

            CriarCamposQueNaoExiste(canposDeUsuario, empresaLocal);
        }
        /// <summary>
        /// Checking each field before inserting makes every creation method idempotent, so each can
        /// run at every startup or company setup. Fields are handled one at a time, so a failure
        /// partway leaves the earlier fields created.
        /// </summary>
        private void CriarCamposQueNaoExiste(List<CampoDeUsuarioDoSap> canposDeUsuario, EmpresaLocal empresaLocal)
        {
            canposDeUsuario.ForEach(c =>
            {
                if (!_todosOsCamposDeUsuariosDoSap.ExisteCampos(empresaLocal, c))
                {
                    _todosOsCamposDeUsuariosDoSap.Incluir(empresaLocal, c);
                }
            });
        }

        public void CriarCamposDeUsuarioQueryNfse(EmpresaLocal empresaLocal = null)
        {
            var canposDeUsuario = new List<CampoDeUsuarioDoSap>
            {
                new CampoDeUsuarioDoSap
                {
                    // Holds the print query text for the service invoice, up to 250 characters.
                    TableID = TabelaNomeoInv, AliasID = "TX_QueryPrint", Descr = "Query NFSe", Type = TiposDeCamposDoSap.db_Alpha, SubType = SubTiposDeCamposDoSap.st_None, EditSize = 250
                }
            };
            CriarCamposQueNaoExiste(canposDeUsuario, empresaLocal);
        }

        /// <summary>
        /// Adds two 30-character codes for the customer: the one used at the bank and the one used
        /// in the company.
        /// </summary>
        public void CriarCamposDeUsuarioIdentificaaoClienteNoDocumento(EmpresaLocal empresaLocal = null)
        {
            var canposDeUsuario = new List<CampoDeUsuarioDoSap>
            {
                new CampoDeUsuarioDoSap
                {
                    TableID = TabelaNomeoInv,
                    AliasID = "DAClienteBanco",
                    Descr = "Código Cliente no Banco",
                    Type = TiposDeCamposDoSap.db_Alpha,
                    SubType = SubTiposDeCamposDoSap.st_None,
                    EditSize = 30
                },
                new CampoDeUsuarioDoSap
                {
                    TableID = TabelaNomeoInv,
                    AliasID = "DAClienteEmpresa",
                    Descr = "Código Cliente na Empresa",
                    Type = TiposDeCamposDoSap.db_Alpha,
                    SubType = SubTiposDeCamposDoSap.st_None,
                    EditSize = 30
                }
            };
            CriarCamposQueNaoExiste(canposDeUsuario, empresaLocal);
        }

        /// <summary>
        /// Unlike the other methods, this one takes no default empresaLocal, so callers must pass
        /// it.
        /// </summary>
        public void CriarCamposDeUsuarioMultaJurosNoDocumento(EmpresaLocal empresaLocal)
        {
            var canposDeUsuario = new List<CampoDeUsuarioDoSap>
            {
                new CampoDeUsuarioDoSap
                {
                    // Fine and interest are stored as percentages in 18-digit floating-point
                    // fields.
                    TableID = TabelaNomeoInv,
                    AliasID = "IV_Multa",
                    Descr = "% Multa",
                    EditSize = 18,
                    Type = TiposDeCamposDoSap.db_Float,
                    SubType = SubTiposDeCamposDoSap.st_Percentage
                },
                new CampoDeUsuarioDoSap
                {
                    TableID = TabelaNomeoInv,
                    AliasID = "IV_Juros",
                    Descr = "% Juros",
                    EditSize = 18,
                    Type = TiposDeCamposDoSap.db_Float,
                    SubType = SubTiposDeCamposDoSap.st_Percentage
                },
                new CampoDeUsuarioDoSap
                {
                    TableID = TabelaNomeoOjdt,
                    AliasID = "IV_Multa",
                    Descr = "% Multa",
                    EditSize = 18,
                    Type = TiposDeCamposDoSap.db_Float,
                    SubType = SubTiposDeCamposDoSap.st_Percentage
                },
                new CampoDeUsuarioDoSap
                {
                    TableID = TabelaNomeoOjdt,
                    AliasID = "IV_Juros",
                    Descr = "% Juros",
                    EditSize = 18,
                    Type = TiposDeCamposDoSap.db_Float,
                    SubType = SubTiposDeCamposDoSap.st_Percentage
                }
            };
            CriarCamposQueNaoExiste(canposDeUsuario, empresaLocal);
        }
        
    }
}
