namespace MiviTra
{
    partial class formMiviTra
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formMiviTra));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.archivoStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.crearCarpetaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activarCarpetaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.datosEmpresaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usuariosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operacionesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pólizasIngresoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pólizasEgresoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pólizasDiarioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saldosInicialesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.catálogosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cuentasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listaDeCFDIsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.catálogosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cuentasToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.balanzaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.estadoDeResultadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.balanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.herramientasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.respaldoDeDatosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restauraciónDeRespaldosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verificarPólizasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportarAXMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cuentasToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.pólizasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.balanzaDeComprobaciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cargarSaldosInicialesDelPeriodoAnteriorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurarPeríodoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cambiarCuentasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actualizarCódigosAgrupadoresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registrarMiviTraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clientesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.proveedoresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entradasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salidasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entradasToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.salidasToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.clientesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.proveedoresToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tipoDeEntradasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tipoDeSalidasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entradasToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.porClienteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.porTipoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.porPeríodoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salidasToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.porProveedorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.porTipoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.porPeríodoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.resultadosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mejoresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clientesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.proveedoresToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.gráficosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importeAnualToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.comparativaDeAñosToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.fb_ExploradorCarpetas = new System.Windows.Forms.FolderBrowserDialog();
            this.l_propietario = new System.Windows.Forms.Label();
            this.BarraEstado = new System.Windows.Forms.StatusStrip();
            this.be_propietario = new System.Windows.Forms.ToolStripStatusLabel();
            this.be_label = new System.Windows.Forms.ToolStripStatusLabel();
            this.be_carpetaactual = new System.Windows.Forms.ToolStripStatusLabel();
            this.be_fechaactual = new System.Windows.Forms.ToolStripStatusLabel();
            this.l_carpetaactual = new System.Windows.Forms.Label();
            this.l_nombrecarpeta = new System.Windows.Forms.Label();
            this.l_rfc = new System.Windows.Forms.Label();
            this.l_valorrfc = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pb_lsfacturacion = new System.Windows.Forms.PictureBox();
            this.l_telefono = new System.Windows.Forms.Label();
            this.l_correo = new System.Windows.Forms.Label();
            this.pb_logols = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            this.BarraEstado.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_lsfacturacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logols)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.archivoStripMenuItem1,
            this.operacionesToolStripMenuItem,
            this.catálogosToolStripMenuItem,
            this.reportesToolStripMenuItem,
            this.herramientasToolStripMenuItem,
            this.salirToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(813, 25);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // archivoStripMenuItem1
            // 
            this.archivoStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.crearCarpetaToolStripMenuItem,
            this.activarCarpetaToolStripMenuItem,
            this.datosEmpresaToolStripMenuItem,
            this.usuariosToolStripMenuItem});
            this.archivoStripMenuItem1.Name = "archivoStripMenuItem1";
            this.archivoStripMenuItem1.Size = new System.Drawing.Size(63, 21);
            this.archivoStripMenuItem1.Text = "Archivo";
            // 
            // crearCarpetaToolStripMenuItem
            // 
            this.crearCarpetaToolStripMenuItem.Name = "crearCarpetaToolStripMenuItem";
            this.crearCarpetaToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.crearCarpetaToolStripMenuItem.Text = "Crear carpeta";
            this.crearCarpetaToolStripMenuItem.Click += new System.EventHandler(this.crearCarpetaToolStripMenuItem_Click);
            // 
            // activarCarpetaToolStripMenuItem
            // 
            this.activarCarpetaToolStripMenuItem.Name = "activarCarpetaToolStripMenuItem";
            this.activarCarpetaToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.activarCarpetaToolStripMenuItem.Text = "Activar carpeta";
            this.activarCarpetaToolStripMenuItem.Click += new System.EventHandler(this.activarCarpetaToolStripMenuItem_Click);
            // 
            // datosEmpresaToolStripMenuItem
            // 
            this.datosEmpresaToolStripMenuItem.Name = "datosEmpresaToolStripMenuItem";
            this.datosEmpresaToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.datosEmpresaToolStripMenuItem.Text = "Datos Empresa";
            this.datosEmpresaToolStripMenuItem.Click += new System.EventHandler(this.datosEmpresaToolStripMenuItem_Click);
            // 
            // usuariosToolStripMenuItem
            // 
            this.usuariosToolStripMenuItem.Name = "usuariosToolStripMenuItem";
            this.usuariosToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.usuariosToolStripMenuItem.Text = "Usuarios";
            this.usuariosToolStripMenuItem.Click += new System.EventHandler(this.usuariosToolStripMenuItem_Click);
            // 
            // operacionesToolStripMenuItem
            // 
            this.operacionesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pólizasIngresoToolStripMenuItem,
            this.pólizasEgresoToolStripMenuItem,
            this.pólizasDiarioToolStripMenuItem,
            this.saldosInicialesToolStripMenuItem,
            this.entradasToolStripMenuItem1,
            this.salidasToolStripMenuItem1});
            this.operacionesToolStripMenuItem.Name = "operacionesToolStripMenuItem";
            this.operacionesToolStripMenuItem.Size = new System.Drawing.Size(94, 21);
            this.operacionesToolStripMenuItem.Text = "Operaciones";
            // 
            // pólizasIngresoToolStripMenuItem
            // 
            this.pólizasIngresoToolStripMenuItem.Name = "pólizasIngresoToolStripMenuItem";
            this.pólizasIngresoToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.pólizasIngresoToolStripMenuItem.Text = "Pólizas Ingreso";
            this.pólizasIngresoToolStripMenuItem.Click += new System.EventHandler(this.pólizasIngresoToolStripMenuItem_Click);
            // 
            // pólizasEgresoToolStripMenuItem
            // 
            this.pólizasEgresoToolStripMenuItem.Name = "pólizasEgresoToolStripMenuItem";
            this.pólizasEgresoToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.pólizasEgresoToolStripMenuItem.Text = "Pólizas Egreso";
            this.pólizasEgresoToolStripMenuItem.Click += new System.EventHandler(this.pólizasEgresoToolStripMenuItem_Click);
            // 
            // pólizasDiarioToolStripMenuItem
            // 
            this.pólizasDiarioToolStripMenuItem.Name = "pólizasDiarioToolStripMenuItem";
            this.pólizasDiarioToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.pólizasDiarioToolStripMenuItem.Text = "Pólizas Diario";
            this.pólizasDiarioToolStripMenuItem.Click += new System.EventHandler(this.pólizasDiarioToolStripMenuItem_Click);
            // 
            // saldosInicialesToolStripMenuItem
            // 
            this.saldosInicialesToolStripMenuItem.Name = "saldosInicialesToolStripMenuItem";
            this.saldosInicialesToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.saldosInicialesToolStripMenuItem.Text = "Saldos Iniciales";
            this.saldosInicialesToolStripMenuItem.Click += new System.EventHandler(this.saldosInicialesToolStripMenuItem_Click);
            // 
            // catálogosToolStripMenuItem
            // 
            this.catálogosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cuentasToolStripMenuItem,
            this.listaDeCFDIsToolStripMenuItem,
            this.clientesToolStripMenuItem,
            this.proveedoresToolStripMenuItem,
            this.entradasToolStripMenuItem,
            this.salidasToolStripMenuItem});
            this.catálogosToolStripMenuItem.Name = "catálogosToolStripMenuItem";
            this.catálogosToolStripMenuItem.Size = new System.Drawing.Size(79, 21);
            this.catálogosToolStripMenuItem.Text = "Catálogos";
            // 
            // cuentasToolStripMenuItem
            // 
            this.cuentasToolStripMenuItem.Name = "cuentasToolStripMenuItem";
            this.cuentasToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.cuentasToolStripMenuItem.Text = "Cuentas";
            this.cuentasToolStripMenuItem.Click += new System.EventHandler(this.cuentasToolStripMenuItem_Click);
            // 
            // listaDeCFDIsToolStripMenuItem
            // 
            this.listaDeCFDIsToolStripMenuItem.Name = "listaDeCFDIsToolStripMenuItem";
            this.listaDeCFDIsToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.listaDeCFDIsToolStripMenuItem.Text = "Lista de CFDIs";
            this.listaDeCFDIsToolStripMenuItem.Click += new System.EventHandler(this.listaDeCFDIsToolStripMenuItem_Click);
            // 
            // reportesToolStripMenuItem
            // 
            this.reportesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.catálogosToolStripMenuItem1,
            this.balanzaToolStripMenuItem,
            this.estadoDeResultadosToolStripMenuItem,
            this.balanceToolStripMenuItem,
            this.entradasToolStripMenuItem2,
            this.salidasToolStripMenuItem2,
            this.resultadosToolStripMenuItem,
            this.mejoresToolStripMenuItem,
            this.gráficosToolStripMenuItem});
            this.reportesToolStripMenuItem.Name = "reportesToolStripMenuItem";
            this.reportesToolStripMenuItem.Size = new System.Drawing.Size(73, 21);
            this.reportesToolStripMenuItem.Text = "Reportes";
            // 
            // catálogosToolStripMenuItem1
            // 
            this.catálogosToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cuentasToolStripMenuItem1,
            this.clientesToolStripMenuItem1,
            this.proveedoresToolStripMenuItem1,
            this.tipoDeEntradasToolStripMenuItem,
            this.tipoDeSalidasToolStripMenuItem});
            this.catálogosToolStripMenuItem1.Name = "catálogosToolStripMenuItem1";
            this.catálogosToolStripMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.catálogosToolStripMenuItem1.Text = "Catálogos";
            // 
            // cuentasToolStripMenuItem1
            // 
            this.cuentasToolStripMenuItem1.Name = "cuentasToolStripMenuItem1";
            this.cuentasToolStripMenuItem1.Size = new System.Drawing.Size(122, 22);
            this.cuentasToolStripMenuItem1.Text = "Cuentas";
            this.cuentasToolStripMenuItem1.Click += new System.EventHandler(this.cuentasToolStripMenuItem1_Click);
            // 
            // balanzaToolStripMenuItem
            // 
            this.balanzaToolStripMenuItem.Name = "balanzaToolStripMenuItem";
            this.balanzaToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.balanzaToolStripMenuItem.Text = "Balanza";
            this.balanzaToolStripMenuItem.Click += new System.EventHandler(this.balanzaToolStripMenuItem_Click);
            // 
            // estadoDeResultadosToolStripMenuItem
            // 
            this.estadoDeResultadosToolStripMenuItem.Name = "estadoDeResultadosToolStripMenuItem";
            this.estadoDeResultadosToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.estadoDeResultadosToolStripMenuItem.Text = "Estado de Resultados";
            this.estadoDeResultadosToolStripMenuItem.Click += new System.EventHandler(this.estadoDeResultadosToolStripMenuItem_Click);
            // 
            // balanceToolStripMenuItem
            // 
            this.balanceToolStripMenuItem.Name = "balanceToolStripMenuItem";
            this.balanceToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.balanceToolStripMenuItem.Text = "Balance";
            this.balanceToolStripMenuItem.Click += new System.EventHandler(this.balanceToolStripMenuItem_Click);
            // 
            // clientesToolStripMenuItem
            // 
            this.clientesToolStripMenuItem.Name = "clientesToolStripMenuItem";
            this.clientesToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.clientesToolStripMenuItem.Text = "Clientes";
            this.clientesToolStripMenuItem.Click += new System.EventHandler(this.clientesToolStripMenuItem_Click);
            // 
            // proveedoresToolStripMenuItem
            // 
            this.proveedoresToolStripMenuItem.Name = "proveedoresToolStripMenuItem";
            this.proveedoresToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.proveedoresToolStripMenuItem.Text = "Proveedores";
            this.proveedoresToolStripMenuItem.Click += new System.EventHandler(this.proveedoresToolStripMenuItem_Click);
            // 
            // entradasToolStripMenuItem
            // 
            this.entradasToolStripMenuItem.Name = "entradasToolStripMenuItem";
            this.entradasToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.entradasToolStripMenuItem.Text = "Tipos de entradas";
            this.entradasToolStripMenuItem.Click += new System.EventHandler(this.entradasToolStripMenuItem_Click);
            // 
            // salidasToolStripMenuItem
            // 
            this.salidasToolStripMenuItem.Name = "salidasToolStripMenuItem";
            this.salidasToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.salidasToolStripMenuItem.Text = "Tipos de salidas";
            this.salidasToolStripMenuItem.Click += new System.EventHandler(this.salidasToolStripMenuItem_Click);
            // 
            // entradasToolStripMenuItem1
            // 
            this.entradasToolStripMenuItem1.Name = "entradasToolStripMenuItem1";
            this.entradasToolStripMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.entradasToolStripMenuItem1.Text = "Entradas";
            this.entradasToolStripMenuItem1.Click += new System.EventHandler(this.entradasToolStripMenuItem_Click_1);
            // 
            // salidasToolStripMenuItem1
            // 
            this.salidasToolStripMenuItem1.Name = "salidasToolStripMenuItem1";
            this.salidasToolStripMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.salidasToolStripMenuItem1.Text = "Salidas";
            this.salidasToolStripMenuItem1.Click += new System.EventHandler(this.salidasToolStripMenuItem_Click_1);
            // 
            // clientesToolStripMenuItem1
            // 
            this.clientesToolStripMenuItem1.Name = "clientesToolStripMenuItem1";
            this.clientesToolStripMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.clientesToolStripMenuItem1.Text = "Clientes";
            this.clientesToolStripMenuItem1.Click += new System.EventHandler(this.clientesToolStripMenuItem1_Click);
            // 
            // proveedoresToolStripMenuItem1
            // 
            this.proveedoresToolStripMenuItem1.Name = "proveedoresToolStripMenuItem1";
            this.proveedoresToolStripMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.proveedoresToolStripMenuItem1.Text = "Proveedores";
            this.proveedoresToolStripMenuItem1.Click += new System.EventHandler(this.proveedoresToolStripMenuItem1_Click);
            // 
            // tipoDeEntradasToolStripMenuItem
            // 
            this.tipoDeEntradasToolStripMenuItem.Name = "tipoDeEntradasToolStripMenuItem";
            this.tipoDeEntradasToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.tipoDeEntradasToolStripMenuItem.Text = "Tipos de entradas";
            this.tipoDeEntradasToolStripMenuItem.Click += new System.EventHandler(this.tipoDeEntradasToolStripMenuItem_Click_1);
            // 
            // tipoDeSalidasToolStripMenuItem
            // 
            this.tipoDeSalidasToolStripMenuItem.Name = "tipoDeSalidasToolStripMenuItem";
            this.tipoDeSalidasToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.tipoDeSalidasToolStripMenuItem.Text = "Tipos de salidas";
            this.tipoDeSalidasToolStripMenuItem.Click += new System.EventHandler(this.tipoDeSalidasToolStripMenuItem_Click);
            // 
            // entradasToolStripMenuItem2
            // 
            this.entradasToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.porClienteToolStripMenuItem,
            this.porTipoToolStripMenuItem,
            this.porPeríodoToolStripMenuItem});
            this.entradasToolStripMenuItem2.Name = "entradasToolStripMenuItem2";
            this.entradasToolStripMenuItem2.Size = new System.Drawing.Size(203, 22);
            this.entradasToolStripMenuItem2.Text = "Entradas";
            // 
            // porClienteToolStripMenuItem
            // 
            this.porClienteToolStripMenuItem.Name = "porClienteToolStripMenuItem";
            this.porClienteToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.porClienteToolStripMenuItem.Text = "Por cliente";
            this.porClienteToolStripMenuItem.Click += new System.EventHandler(this.porClienteToolStripMenuItem_Click);
            // 
            // porTipoToolStripMenuItem
            // 
            this.porTipoToolStripMenuItem.Name = "porTipoToolStripMenuItem";
            this.porTipoToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.porTipoToolStripMenuItem.Text = "Por tipo";
            this.porTipoToolStripMenuItem.Click += new System.EventHandler(this.porTipoToolStripMenuItem_Click);
            // 
            // porPeríodoToolStripMenuItem
            // 
            this.porPeríodoToolStripMenuItem.Name = "porPeríodoToolStripMenuItem";
            this.porPeríodoToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.porPeríodoToolStripMenuItem.Text = "Por período";
            this.porPeríodoToolStripMenuItem.Click += new System.EventHandler(this.porPeríodoToolStripMenuItem_Click);
            // 
            // salidasToolStripMenuItem2
            // 
            this.salidasToolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.porProveedorToolStripMenuItem,
            this.porTipoToolStripMenuItem1,
            this.porPeríodoToolStripMenuItem1});
            this.salidasToolStripMenuItem2.Name = "salidasToolStripMenuItem2";
            this.salidasToolStripMenuItem2.Size = new System.Drawing.Size(203, 22);
            this.salidasToolStripMenuItem2.Text = "Salidas";
            // 
            // porProveedorToolStripMenuItem
            // 
            this.porProveedorToolStripMenuItem.Name = "porProveedorToolStripMenuItem";
            this.porProveedorToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.porProveedorToolStripMenuItem.Text = "Por proveedor";
            this.porProveedorToolStripMenuItem.Click += new System.EventHandler(this.porProveedorToolStripMenuItem_Click);
            // 
            // porTipoToolStripMenuItem1
            // 
            this.porTipoToolStripMenuItem1.Name = "porTipoToolStripMenuItem1";
            this.porTipoToolStripMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.porTipoToolStripMenuItem1.Text = "Por tipo";
            this.porTipoToolStripMenuItem1.Click += new System.EventHandler(this.porTipoToolStripMenuItem1_Click);
            // 
            // porPeríodoToolStripMenuItem1
            // 
            this.porPeríodoToolStripMenuItem1.Name = "porPeríodoToolStripMenuItem1";
            this.porPeríodoToolStripMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.porPeríodoToolStripMenuItem1.Text = "Por período";
            this.porPeríodoToolStripMenuItem1.Click += new System.EventHandler(this.porPeríodoToolStripMenuItem1_Click);
            // 
            // resultadosToolStripMenuItem
            // 
            this.resultadosToolStripMenuItem.Name = "resultadosToolStripMenuItem";
            this.resultadosToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.resultadosToolStripMenuItem.Text = "Resultados";
            this.resultadosToolStripMenuItem.Click += new System.EventHandler(this.resultadosToolStripMenuItem_Click);
            // 
            // mejoresToolStripMenuItem
            // 
            this.mejoresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clientesToolStripMenuItem2,
            this.proveedoresToolStripMenuItem2});
            this.mejoresToolStripMenuItem.Name = "mejoresToolStripMenuItem";
            this.mejoresToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.mejoresToolStripMenuItem.Text = "Mejores";
            // 
            // clientesToolStripMenuItem2
            // 
            this.clientesToolStripMenuItem2.Name = "clientesToolStripMenuItem2";
            this.clientesToolStripMenuItem2.Size = new System.Drawing.Size(203, 22);
            this.clientesToolStripMenuItem2.Text = "Clientes";
            this.clientesToolStripMenuItem2.Click += new System.EventHandler(this.clientesToolStripMenuItem_Click_1);
            // 
            // proveedoresToolStripMenuItem2
            // 
            this.proveedoresToolStripMenuItem2.Name = "proveedoresToolStripMenuItem2";
            this.proveedoresToolStripMenuItem2.Size = new System.Drawing.Size(203, 22);
            this.proveedoresToolStripMenuItem2.Text = "Proveedores";
            this.proveedoresToolStripMenuItem2.Click += new System.EventHandler(this.proveedoresToolStripMenuItem2_Click);
            // 
            // gráficosToolStripMenuItem
            // 
            this.gráficosToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importeAnualToolStripMenuItem1,
            this.comparativaDeAñosToolStripMenuItem1});
            this.gráficosToolStripMenuItem.Name = "gráficosToolStripMenuItem";
            this.gráficosToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.gráficosToolStripMenuItem.Text = "Gráficos";
            // 
            // importeAnualToolStripMenuItem1
            // 
            this.importeAnualToolStripMenuItem1.Name = "importeAnualToolStripMenuItem1";
            this.importeAnualToolStripMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.importeAnualToolStripMenuItem1.Text = "Importe anual";
            this.importeAnualToolStripMenuItem1.Click += new System.EventHandler(this.importeAnualToolStripMenuItem1_Click);
            // 
            // comparativaDeAñosToolStripMenuItem1
            // 
            this.comparativaDeAñosToolStripMenuItem1.Name = "comparativaDeAñosToolStripMenuItem1";
            this.comparativaDeAñosToolStripMenuItem1.Size = new System.Drawing.Size(203, 22);
            this.comparativaDeAñosToolStripMenuItem1.Text = "Comparativa de años";
            this.comparativaDeAñosToolStripMenuItem1.Click += new System.EventHandler(this.comparativaDeAñosToolStripMenuItem1_Click);
            // 
            // herramientasToolStripMenuItem
            // 
            this.herramientasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.respaldoDeDatosToolStripMenuItem,
            this.restauraciónDeRespaldosToolStripMenuItem,
            this.verificarPólizasToolStripMenuItem,
            this.exportarAXMLToolStripMenuItem,
            this.cargarSaldosInicialesDelPeriodoAnteriorToolStripMenuItem,
            this.configurarPeríodoToolStripMenuItem1,
            this.cambiarCuentasToolStripMenuItem,
            this.actualizarCódigosAgrupadoresToolStripMenuItem,
            this.licenciaToolStripMenuItem,
            this.registrarMiviTraToolStripMenuItem});
            this.herramientasToolStripMenuItem.Name = "herramientasToolStripMenuItem";
            this.herramientasToolStripMenuItem.Size = new System.Drawing.Size(98, 21);
            this.herramientasToolStripMenuItem.Text = "Herramientas";
            // 
            // respaldoDeDatosToolStripMenuItem
            // 
            this.respaldoDeDatosToolStripMenuItem.Name = "respaldoDeDatosToolStripMenuItem";
            this.respaldoDeDatosToolStripMenuItem.Size = new System.Drawing.Size(355, 22);
            this.respaldoDeDatosToolStripMenuItem.Text = "Respaldo de datos";
            this.respaldoDeDatosToolStripMenuItem.Click += new System.EventHandler(this.respaldoDeDatosToolStripMenuItem_Click);
            // 
            // restauraciónDeRespaldosToolStripMenuItem
            // 
            this.restauraciónDeRespaldosToolStripMenuItem.Name = "restauraciónDeRespaldosToolStripMenuItem";
            this.restauraciónDeRespaldosToolStripMenuItem.Size = new System.Drawing.Size(355, 22);
            this.restauraciónDeRespaldosToolStripMenuItem.Text = "Restauración de respaldos";
            this.restauraciónDeRespaldosToolStripMenuItem.Click += new System.EventHandler(this.restauraciónDeRespaldosToolStripMenuItem_Click);
            // 
            // verificarPólizasToolStripMenuItem
            // 
            this.verificarPólizasToolStripMenuItem.Name = "verificarPólizasToolStripMenuItem";
            this.verificarPólizasToolStripMenuItem.Size = new System.Drawing.Size(355, 22);
            this.verificarPólizasToolStripMenuItem.Text = "Verificar pólizas";
            this.verificarPólizasToolStripMenuItem.Click += new System.EventHandler(this.verificarPólizasToolStripMenuItem_Click);
            // 
            // exportarAXMLToolStripMenuItem
            // 
            this.exportarAXMLToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cuentasToolStripMenuItem2,
            this.pólizasToolStripMenuItem,
            this.balanzaDeComprobaciónToolStripMenuItem});
            this.exportarAXMLToolStripMenuItem.Name = "exportarAXMLToolStripMenuItem";
            this.exportarAXMLToolStripMenuItem.Size = new System.Drawing.Size(355, 22);
            this.exportarAXMLToolStripMenuItem.Text = "Exportar a XML";
            // 
            // cuentasToolStripMenuItem2
            // 
            this.cuentasToolStripMenuItem2.Name = "cuentasToolStripMenuItem2";
            this.cuentasToolStripMenuItem2.Size = new System.Drawing.Size(228, 22);
            this.cuentasToolStripMenuItem2.Text = "Cuentas";
            this.cuentasToolStripMenuItem2.Click += new System.EventHandler(this.cuentasToolStripMenuItem2_Click);
            // 
            // pólizasToolStripMenuItem
            // 
            this.pólizasToolStripMenuItem.Name = "pólizasToolStripMenuItem";
            this.pólizasToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.pólizasToolStripMenuItem.Text = "Pólizas";
            this.pólizasToolStripMenuItem.Click += new System.EventHandler(this.pólizasToolStripMenuItem_Click);
            // 
            // balanzaDeComprobaciónToolStripMenuItem
            // 
            this.balanzaDeComprobaciónToolStripMenuItem.Name = "balanzaDeComprobaciónToolStripMenuItem";
            this.balanzaDeComprobaciónToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.balanzaDeComprobaciónToolStripMenuItem.Text = "Balanza de comprobación";
            this.balanzaDeComprobaciónToolStripMenuItem.Click += new System.EventHandler(this.balanzaDeComprobaciónToolStripMenuItem_Click);
            // 
            // cargarSaldosInicialesDelPeriodoAnteriorToolStripMenuItem
            // 
            this.cargarSaldosInicialesDelPeriodoAnteriorToolStripMenuItem.Name = "cargarSaldosInicialesDelPeriodoAnteriorToolStripMenuItem";
            this.cargarSaldosInicialesDelPeriodoAnteriorToolStripMenuItem.Size = new System.Drawing.Size(355, 22);
            this.cargarSaldosInicialesDelPeriodoAnteriorToolStripMenuItem.Text = "Cargar saldos iniciales a partir período anterior";
            this.cargarSaldosInicialesDelPeriodoAnteriorToolStripMenuItem.Click += new System.EventHandler(this.cargarSaldosInicialesDelPeriodoAnteriorToolStripMenuItem_Click);
            // 
            // configurarPeríodoToolStripMenuItem1
            // 
            this.configurarPeríodoToolStripMenuItem1.Name = "configurarPeríodoToolStripMenuItem1";
            this.configurarPeríodoToolStripMenuItem1.Size = new System.Drawing.Size(355, 22);
            this.configurarPeríodoToolStripMenuItem1.Text = "Configurar período";
            this.configurarPeríodoToolStripMenuItem1.Click += new System.EventHandler(this.configurarPeríodoToolStripMenuItem1_Click);
            // 
            // cambiarCuentasToolStripMenuItem
            // 
            this.cambiarCuentasToolStripMenuItem.Name = "cambiarCuentasToolStripMenuItem";
            this.cambiarCuentasToolStripMenuItem.Size = new System.Drawing.Size(355, 22);
            this.cambiarCuentasToolStripMenuItem.Text = "Cambiar cuentas";
            this.cambiarCuentasToolStripMenuItem.Click += new System.EventHandler(this.cambiarCuentasToolStripMenuItem_Click);
            // 
            // actualizarCódigosAgrupadoresToolStripMenuItem
            // 
            this.actualizarCódigosAgrupadoresToolStripMenuItem.Name = "actualizarCódigosAgrupadoresToolStripMenuItem";
            this.actualizarCódigosAgrupadoresToolStripMenuItem.Size = new System.Drawing.Size(355, 22);
            this.actualizarCódigosAgrupadoresToolStripMenuItem.Text = "Actualizar códigos agrupadores";
            this.actualizarCódigosAgrupadoresToolStripMenuItem.Click += new System.EventHandler(this.actualizarCódigosAgrupadoresToolStripMenuItem_Click);
            // 
            // licenciaToolStripMenuItem
            // 
            this.licenciaToolStripMenuItem.Name = "licenciaToolStripMenuItem";
            this.licenciaToolStripMenuItem.Size = new System.Drawing.Size(355, 22);
            this.licenciaToolStripMenuItem.Text = "Licencia";
            this.licenciaToolStripMenuItem.Click += new System.EventHandler(this.licenciaToolStripMenuItem_Click);
            // 
            // registrarMiviTraToolStripMenuItem
            // 
            this.registrarMiviTraToolStripMenuItem.Name = "registrarMiviTraToolStripMenuItem";
            this.registrarMiviTraToolStripMenuItem.Size = new System.Drawing.Size(355, 22);
            this.registrarMiviTraToolStripMenuItem.Text = "Registrar MiviTra";
            this.registrarMiviTraToolStripMenuItem.Visible = false;
            this.registrarMiviTraToolStripMenuItem.Click += new System.EventHandler(this.registrarMiviTraToolStripMenuItem_Click);
            // 
            // salirToolStripMenuItem
            // 
            this.salirToolStripMenuItem.Name = "salirToolStripMenuItem";
            this.salirToolStripMenuItem.Size = new System.Drawing.Size(45, 21);
            this.salirToolStripMenuItem.Text = "Salir";
            this.salirToolStripMenuItem.Click += new System.EventHandler(this.salirToolStripMenuItem_Click);
            // 
            // fb_ExploradorCarpetas
            // 
            this.fb_ExploradorCarpetas.ShowNewFolderButton = false;
            // 
            // l_propietario
            // 
            this.l_propietario.AutoSize = true;
            this.l_propietario.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_propietario.ForeColor = System.Drawing.Color.Gray;
            this.l_propietario.Location = new System.Drawing.Point(26, 108);
            this.l_propietario.Name = "l_propietario";
            this.l_propietario.Size = new System.Drawing.Size(116, 25);
            this.l_propietario.TabIndex = 4;
            this.l_propietario.Text = "Propietario";
            // 
            // BarraEstado
            // 
            this.BarraEstado.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BarraEstado.Font = new System.Drawing.Font("Segoe UI Symbol", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BarraEstado.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.be_propietario,
            this.be_label,
            this.be_carpetaactual,
            this.be_fechaactual});
            this.BarraEstado.Location = new System.Drawing.Point(0, 511);
            this.BarraEstado.Name = "BarraEstado";
            this.BarraEstado.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.BarraEstado.Size = new System.Drawing.Size(813, 25);
            this.BarraEstado.TabIndex = 5;
            this.BarraEstado.Text = "statusStrip1";
            // 
            // be_propietario
            // 
            this.be_propietario.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.be_propietario.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.be_propietario.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.be_propietario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.be_propietario.Margin = new System.Windows.Forms.Padding(5, 3, 5, 2);
            this.be_propietario.Name = "be_propietario";
            this.be_propietario.Size = new System.Drawing.Size(78, 20);
            this.be_propietario.Text = "Propietario";
            this.be_propietario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // be_label
            // 
            this.be_label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.be_label.Margin = new System.Windows.Forms.Padding(20, 3, 0, 2);
            this.be_label.Name = "be_label";
            this.be_label.Size = new System.Drawing.Size(98, 20);
            this.be_label.Text = "Carpeta actual:";
            this.be_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // be_carpetaactual
            // 
            this.be_carpetaactual.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.be_carpetaactual.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.be_carpetaactual.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.be_carpetaactual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.be_carpetaactual.Name = "be_carpetaactual";
            this.be_carpetaactual.Size = new System.Drawing.Size(94, 20);
            this.be_carpetaactual.Text = "carpetaactual";
            this.be_carpetaactual.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // be_fechaactual
            // 
            this.be_fechaactual.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.be_fechaactual.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.be_fechaactual.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.be_fechaactual.Margin = new System.Windows.Forms.Padding(20, 3, 20, 2);
            this.be_fechaactual.Name = "be_fechaactual";
            this.be_fechaactual.Size = new System.Drawing.Size(67, 20);
            this.be_fechaactual.Text = "fechahoy";
            this.be_fechaactual.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_carpetaactual
            // 
            this.l_carpetaactual.AutoSize = true;
            this.l_carpetaactual.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_carpetaactual.ForeColor = System.Drawing.Color.Gray;
            this.l_carpetaactual.Location = new System.Drawing.Point(26, 158);
            this.l_carpetaactual.Name = "l_carpetaactual";
            this.l_carpetaactual.Size = new System.Drawing.Size(134, 24);
            this.l_carpetaactual.TabIndex = 7;
            this.l_carpetaactual.Text = "Carpeta actual:";
            this.l_carpetaactual.Visible = false;
            // 
            // l_nombrecarpeta
            // 
            this.l_nombrecarpeta.AutoSize = true;
            this.l_nombrecarpeta.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_nombrecarpeta.ForeColor = System.Drawing.Color.Gray;
            this.l_nombrecarpeta.Location = new System.Drawing.Point(166, 158);
            this.l_nombrecarpeta.Name = "l_nombrecarpeta";
            this.l_nombrecarpeta.Size = new System.Drawing.Size(16, 24);
            this.l_nombrecarpeta.TabIndex = 8;
            this.l_nombrecarpeta.Text = "-";
            this.l_nombrecarpeta.Visible = false;
            // 
            // l_rfc
            // 
            this.l_rfc.AutoSize = true;
            this.l_rfc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_rfc.ForeColor = System.Drawing.Color.Gray;
            this.l_rfc.Location = new System.Drawing.Point(27, 196);
            this.l_rfc.Name = "l_rfc";
            this.l_rfc.Size = new System.Drawing.Size(53, 24);
            this.l_rfc.TabIndex = 9;
            this.l_rfc.Text = "RFC:";
            this.l_rfc.Visible = false;
            // 
            // l_valorrfc
            // 
            this.l_valorrfc.AutoSize = true;
            this.l_valorrfc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_valorrfc.ForeColor = System.Drawing.Color.Gray;
            this.l_valorrfc.Location = new System.Drawing.Point(166, 196);
            this.l_valorrfc.Name = "l_valorrfc";
            this.l_valorrfc.Size = new System.Drawing.Size(16, 24);
            this.l_valorrfc.TabIndex = 10;
            this.l_valorrfc.Text = "-";
            this.l_valorrfc.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(24, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 37);
            this.label1.TabIndex = 12;
            this.label1.Text = "MiviTra";
            // 
            // pb_lsfacturacion
            // 
            this.pb_lsfacturacion.Image = global::MiviTra.Properties.Resources.contadora;
            this.pb_lsfacturacion.Location = new System.Drawing.Point(30, 316);
            this.pb_lsfacturacion.Name = "pb_lsfacturacion";
            this.pb_lsfacturacion.Size = new System.Drawing.Size(263, 168);
            this.pb_lsfacturacion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_lsfacturacion.TabIndex = 20;
            this.pb_lsfacturacion.TabStop = false;
            this.pb_lsfacturacion.Visible = false;
            // 
            // l_telefono
            // 
            this.l_telefono.AutoSize = true;
            this.l_telefono.ForeColor = System.Drawing.Color.Gray;
            this.l_telefono.Location = new System.Drawing.Point(338, 476);
            this.l_telefono.Name = "l_telefono";
            this.l_telefono.Size = new System.Drawing.Size(106, 13);
            this.l_telefono.TabIndex = 23;
            this.l_telefono.Text = "Tel. 01(555)5550100";
            this.l_telefono.Visible = false;
            // 
            // l_correo
            // 
            this.l_correo.AutoSize = true;
            this.l_correo.ForeColor = System.Drawing.Color.Gray;
            this.l_correo.Location = new System.Drawing.Point(338, 463);
            this.l_correo.Name = "l_correo";
            this.l_correo.Size = new System.Drawing.Size(164, 13);
            this.l_correo.TabIndex = 22;
            this.l_correo.Text = "Email. contacto@proveedor.example";
            this.l_correo.Visible = false;
            // 
            // pb_logols
            // 
            this.pb_logols.Image = ((System.Drawing.Image)(resources.GetObject("pb_logols.Image")));
            this.pb_logols.Location = new System.Drawing.Point(334, 316);
            this.pb_logols.Name = "pb_logols";
            this.pb_logols.Size = new System.Drawing.Size(206, 144);
            this.pb_logols.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_logols.TabIndex = 21;
            this.pb_logols.TabStop = false;
            this.pb_logols.Visible = false;
            // 
            // formMiviTra
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(813, 536);
            this.Controls.Add(this.l_telefono);
            this.Controls.Add(this.l_correo);
            this.Controls.Add(this.pb_logols);
            this.Controls.Add(this.pb_lsfacturacion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.l_valorrfc);
            this.Controls.Add(this.l_rfc);
            this.Controls.Add(this.l_nombrecarpeta);
            this.Controls.Add(this.l_carpetaactual);
            this.Controls.Add(this.BarraEstado);
            this.Controls.Add(this.l_propietario);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(500, 410);
            this.Name = "formMiviTra";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MiviTra";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formMiviTra_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.formMiviTra_FormClosed);
            this.Load += new System.EventHandler(this.formMiviTra_Load);
            this.SizeChanged += new System.EventHandler(this.formMiviTra_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.BarraEstado.ResumeLayout(false);
            this.BarraEstado.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_lsfacturacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_logols)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem operacionesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem catálogosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem herramientasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem respaldoDeDatosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restauraciónDeRespaldosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salirToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem archivoStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem crearCarpetaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activarCarpetaToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog fb_ExploradorCarpetas;
        private System.Windows.Forms.ToolStripMenuItem catálogosToolStripMenuItem1;
        private System.Windows.Forms.Label l_propietario;
        private System.Windows.Forms.StatusStrip BarraEstado;
        private System.Windows.Forms.ToolStripStatusLabel be_propietario;
        private System.Windows.Forms.ToolStripStatusLabel be_carpetaactual;
        private System.Windows.Forms.ToolStripStatusLabel be_fechaactual;
        private System.Windows.Forms.ToolStripStatusLabel be_label;
        private System.Windows.Forms.ToolStripMenuItem cuentasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cuentasToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pólizasDiarioToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pólizasIngresoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pólizasEgresoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verificarPólizasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configurarPeríodoToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cambiarCuentasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saldosInicialesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem balanzaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportarAXMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cuentasToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem pólizasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem balanzaDeComprobaciónToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem balanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem estadoDeResultadosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listaDeCFDIsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem actualizarCódigosAgrupadoresToolStripMenuItem;
        private System.Windows.Forms.Label l_carpetaactual;
        private System.Windows.Forms.Label l_nombrecarpeta;
        private System.Windows.Forms.Label l_rfc;
        private System.Windows.Forms.Label l_valorrfc;
        private System.Windows.Forms.ToolStripMenuItem datosEmpresaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cargarSaldosInicialesDelPeriodoAnteriorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenciaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usuariosToolStripMenuItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pb_lsfacturacion;
        private System.Windows.Forms.Label l_telefono;
        private System.Windows.Forms.Label l_correo;
        private System.Windows.Forms.PictureBox pb_logols;
        private System.Windows.Forms.ToolStripMenuItem registrarMiviTraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clientesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem proveedoresToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem entradasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salidasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem entradasToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem salidasToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem clientesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem proveedoresToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tipoDeEntradasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tipoDeSalidasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem entradasToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem porClienteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem porTipoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem porPeríodoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salidasToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem porProveedorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem porTipoToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem porPeríodoToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem resultadosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mejoresToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clientesToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem proveedoresToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem gráficosToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importeAnualToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem comparativaDeAñosToolStripMenuItem1;
    }
}
