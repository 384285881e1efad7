using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.DDAs;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos;
using MeldeVel.UI.Pagamentos.DDAs;
using MeldeVel.UI.Pagamentos.Extensoes;
using MeldeVel.UI.Properties;
using Obberel.UI;
using System.Collections.Generic;
using System.Windows.Forms;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Arquivos;
using MeldeVel.UI.Pagamentos.Parcelas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Bancos;
using Obberel.Framework;

namespace MeldeVel.UI.Pagamentos.Administracoes
{
	public partial class AdministracaoPagamentoForm : Obberel.UI.Form
	{
	}
}
