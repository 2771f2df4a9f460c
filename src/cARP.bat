arp -d *
