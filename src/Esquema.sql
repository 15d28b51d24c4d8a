-- Tablas de la capa de datos: nombres entre comillas tal como los escriben las entidades.
CREATE TABLE IF NOT EXISTS "Empresa" ("Id_Empresa" bigint PRIMARY KEY, "Activo" boolean);
CREATE TABLE IF NOT EXISTS "Tercero" ("Id_Tercero" bigint PRIMARY KEY, "Estado" integer);
CREATE TABLE IF NOT EXISTS "Pais" ("Id_Pais" bigint PRIMARY KEY, "estado" integer, "Orden" integer);
CREATE TABLE IF NOT EXISTS "TipoDocumento" ("Id_TipoDocumento" bigint PRIMARY KEY, "Nombre" text, "Combo" integer);
CREATE TABLE IF NOT EXISTS "Parametro" ("Id_Parametro" bigint PRIMARY KEY, "CodigoParametro" text, "Aplicacion" text,
    "CodigoEmpresa" text, "Valor" text, "Descripcion" text, "Estado" smallint);
CREATE TABLE IF NOT EXISTS "ResolucionFacturacion" ("Id_ResolucionFacturacion" bigint PRIMARY KEY, "Estado" integer);
CREATE TABLE IF NOT EXISTS "Factura" ("Id_Factura" bigint PRIMARY KEY, "Tipo" text, "Numero" bigint,
    "CodigoTercero" bigint, "CUFE" text, "Activo" boolean);
CREATE TABLE IF NOT EXISTS "DetalleFactura" ("Id_DetalleFactura" bigint PRIMARY KEY, "Id_Factura" bigint);
CREATE TABLE IF NOT EXISTS "FacturaImpuesto" ("Id_FacturaImpuesto" bigint PRIMARY KEY, "Id_FacturaGenerada" bigint, "Activo" integer);
CREATE TABLE IF NOT EXISTS "FacturaDevolucion" ("Id_FacturaDevolucion" bigint PRIMARY KEY, "Id_FacturaGenerada" bigint, "Activo" boolean);
CREATE TABLE IF NOT EXISTS "FacturaElectronica" ("Id_FacturaElectronica" bigint PRIMARY KEY, "Activo" integer);
CREATE TABLE IF NOT EXISTS "FacturaEvento" ("Id_FacturaEvento" bigint PRIMARY KEY, "Activo" integer);
CREATE TABLE IF NOT EXISTS "EventoRadian" ("Id_EventoRadian" bigint PRIMARY KEY, "Activo" boolean);
CREATE TABLE IF NOT EXISTS "ReclamoRadian" ("Id_ReclamoRadian" bigint PRIMARY KEY, "Estado" integer);
