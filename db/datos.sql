-- Datos de muestra. Claves: admin/admin (todas las páginas), consulta/consulta (sin movimientos)
INSERT INTO usuario (login, clave, nombre) VALUES ('admin', md5('admin'), 'Ana Torres'), ('consulta', md5('consulta'), 'Luis Ramos');
INSERT INTO grupocaltavan (descripcion) VALUES ('Administradores'), ('Consultas');
INSERT INTO grupocaltavanusuario VALUES (1, 1), (2, 2);
INSERT INTO grupocaltavanpagina VALUES (1, 'ConsultarInventario.aspx'), (1, 'ConsultarMovimientoUC.aspx'), (2, 'ConsultarInventario.aspx');

INSERT INTO fondodocumental (descripcion) VALUES ('Gerencia General'), ('Contabilidad');
INSERT INTO seccion (descripcion) VALUES ('Tesorería'), ('Logística');
INSERT INTO serie (descripcion) VALUES ('Facturas'), ('Contratos');
INSERT INTO subserie (idserie, descripcion) VALUES (1, 'Facturas de compra'), (1, 'Facturas de venta'), (2, 'Contratos de obra');
INSERT INTO inventariocabecera (numerouc, idfondodoc, idseccion, idserie, idsubserie) VALUES
  ('UC-0001', 1, 1, 1, 1), ('UC-0002', 1, 1, 1, 2), ('UC-0003', 2, 1, 1, 1),
  ('UC-0004', 2, 2, 2, 3), ('UC-0005', 1, 2, 2, NULL), ('UC-0006', 2, 2, 1, 2);
INSERT INTO inventariocontenido VALUES (1, 1, 'Facturas de compra enero'), (1, 2, 'Facturas de compra febrero'),
  (2, 1, 'Facturas de venta 2019'), (4, 1, 'Contrato de obra sede central');

-- Fechas del mes en curso, para que los calendarios las muestren
INSERT INTO tipomovimiento (descripcion) VALUES ('Préstamo'), ('Devolución');
INSERT INTO movimientocabecera (idtipomovimiento, fecha) VALUES
  (1, date_trunc('month', current_date)::date + 2),
  (2, date_trunc('month', current_date)::date + 9),
  (1, date_trunc('month', current_date)::date + 19);
INSERT INTO movimientodetalle VALUES (1, 1), (1, 2), (2, 1), (3, 4);
