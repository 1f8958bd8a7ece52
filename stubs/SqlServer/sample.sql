-- Sample shop database for the stand-in SQL Server, with its user.
CREATE DATABASE shop;
USE shop;

CREATE TABLE Customers (
    CustomerId int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Name varchar(50) NOT NULL,
    Email varchar(100),
    Joined datetime
);

CREATE TABLE Products (
    ProductId int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Title varchar(80) NOT NULL,
    Price decimal(10,2) NOT NULL,
    Notes text
);

CREATE TABLE Orders (
    OrderId int NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CustomerId int NOT NULL,
    ProductId int NOT NULL,
    Quantity int NOT NULL,
    Ordered datetime NOT NULL
);

CREATE PROCEDURE AddOrder(IN pCustomerId int, IN pProductId int, IN pQuantity int)
    INSERT INTO Orders (CustomerId, ProductId, Quantity, Ordered) VALUES (pCustomerId, pProductId, pQuantity, NOW());

INSERT INTO Customers (Name, Email, Joined) VALUES ('Ann Lee', 'ann@example.com', '2026-01-05 10:00:00');
INSERT INTO Products (Title, Price, Notes) VALUES ('Teapot', 24.50, 'White porcelain');

CREATE USER IF NOT EXISTS 'shop'@'localhost' IDENTIFIED BY 'shop123';
CREATE USER IF NOT EXISTS 'shop'@'127.0.0.1' IDENTIFIED BY 'shop123';
GRANT ALL PRIVILEGES ON shop.* TO 'shop'@'localhost';
GRANT ALL PRIVILEGES ON shop.* TO 'shop'@'127.0.0.1';
